using UnityEngine;

public class AwakeTheEnvironment : MonoBehaviour {

    public GameObject env;

	// Use this for initialization
    void Awake()
    {
        // An unassigned env is skipped; doing this in Awake activates it before Start runs.
        if (env)
        {
            env.SetActive(true);
        }
    }

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
