/*
 * Cycles idle animations until the player first fires. NextAnimation cross-fades to
 * idleAnims[index], calls itself again after timers[index] seconds and wraps back to the first
 * clip, while Update removes this component once FPSInputController.firstFire is set.
 */
using UnityEngine;

public class BeforeFireIdleAnims : MonoBehaviour {

    public AnimationClip[] idleAnims;

    int RandomIdleAnim;
    int index;
    public int[] timers;

	// Use this for initialization
    void Start()
    {
        NextAnimation();
    }
	
	// Update is called once per frame
	void Update () {

        if (FPSInputController.firstFire)
        {
            Destroy(this);
        }
	}
    void NextAnimation()
    {
        if (index == timers.Length)
        {
            index = 0;
        }

        GetComponent<Animation>().CrossFade(idleAnims[index].name, 0.7f, PlayMode.StopAll);
        Invoke("NextAnimation", timers[index]);

        index++;
    }
}
