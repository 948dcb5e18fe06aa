/*
 * Each frame, disables this object's MotionBlur if present and schedules CameraRestoreUrgently
 * four seconds later, which calls CameraRestore on the myActionCam of the root object.
 */
using UnityEngine;

public class CameraAfterHitObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {

        // A root with the first clone name fails this test but passes the next, so some branch
        // runs every frame and queues another delayed call.
        if (gameObject.transform.root.gameObject.name != "AS_Bullet_BlurAC 1(Clone)")
        {
            if (GetComponent<MotionBlur>())
            {
                GetComponent<MotionBlur>().enabled = false;
            }
            Invoke("CameraRestoreUrgently", 4.0f);
        }
        else
        if (gameObject.transform.root.gameObject.name != "AS_Bullet_BlurAC 2(Clone)")
        {
            if (GetComponent<MotionBlur>())
            {
                GetComponent<MotionBlur>().enabled = false;
            }

            Invoke("CameraRestoreUrgently", 4.0f);

        }
        else
        if (gameObject.transform.root.gameObject.name != "AS_Bullet_BlurAC_NewAnimation(Clone)")
        {
            if (GetComponent<MotionBlur>())
            {
                GetComponent<MotionBlur>().enabled = false;
            }

            Invoke("CameraRestoreUrgently", 4.0f);

        }
    }

    void CameraRestoreUrgently()
    {
        // Needs a myActionCam on the root.
        gameObject.transform.root.gameObject.GetComponent<myActionCam>().CameraRestore();
    }
}
