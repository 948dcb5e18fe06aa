using UnityEngine;

public class DestroyWhenNear : MonoBehaviour {
    public GameObject toBeDestroyed;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Within 3 units the target is removed, and then this component so the check stops.
        if(Vector3.Distance(gameObject.transform.position, toBeDestroyed.transform.position) < 3.0f)
        {
            Destroy(toBeDestroyed);
            Destroy(this);
        }
	}
}
