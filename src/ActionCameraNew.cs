using UnityEngine;

public class ActionCameraNew : MonoBehaviour {

    /// <summary>
    /// Where BinocAnimSkipBtn parks the sky camera when the intro is skipped.
    /// </summary>
    public Transform target;
}
