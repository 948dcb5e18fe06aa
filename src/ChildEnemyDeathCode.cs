/*
 * On start, swaps the enemy for a dead body of matching pose and scale plus blood 1.5 units above,
 * stops this object's hoMove if stopTank is set, and clears both spawns within half a second.
 */
using UnityEngine;

public class ChildEnemyDeathCode : MonoBehaviour
{
    public GameObject enemyToBeDestroyed;
    public GameObject DeadBodyReplacement;
    private Vector3 myScale;
    public bool stopTank;
    public GameObject bloodPrefab;
    GameObject bloodEffect;
    // Use this for initialization
    void Start () {
        myScale = enemyToBeDestroyed.transform.localScale;
        // Destroy is deferred to the end of the frame, so the enemy's transform stays readable
        // below.
        Destroy(enemyToBeDestroyed);
       GameObject DeadBody= (GameObject)Instantiate(DeadBodyReplacement, enemyToBeDestroyed.transform.position, enemyToBeDestroyed.transform.rotation);
        DeadBody.transform.localScale = myScale;

       bloodEffect= Instantiate(bloodPrefab, enemyToBeDestroyed.transform.position + (new Vector3(0,1.5f, 0)), enemyToBeDestroyed.transform.rotation) as GameObject;
        if (stopTank)
        {
           gameObject.GetComponent<hoMove>().ChangeSpeed(0);
        }

        Destroy(DeadBody, 0.1f);
        Destroy(bloodEffect, 0.5f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
