/*
 * Each frame, turns this object so its back faces the current target on the horizontal plane.
 * While a target slot is empty it moves on to the next slot, wrapping around.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour {

    public Transform[] target;
    int index = 0;
    void Update()
    {
        if (!target[index])
        {
            index = (index + 1) % target.Length;
        }
        else
        {
            transform.rotation = Quaternion.FromToRotation(-Vector3.forward, (new Vector3(target[index].position.x, transform.position.y, target[index].position.z) - transform.position).normalized);
        }               
    }

    /// <summary>
    /// With no targets assigned, the object tagged Player becomes the only target.
    /// </summary>
    void Awake()
    {
        if (target.Length <= 0)
        {
            target = new Transform[1];
            target[0] = GameObject.FindGameObjectWithTag("Player").transform;
        }
    }
}
