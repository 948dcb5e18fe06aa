using UnityEngine;

public class FPSInputController : MonoBehaviour {

    /// <summary>
    /// True once the player has fired; BinocularCameraScript clears it when the scene starts.
    /// </summary>
    public static bool firstFire;
}
