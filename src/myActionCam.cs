using UnityEngine;

/// <summary>
/// Sits on the bullet camera's root object.
/// </summary>
public class myActionCam : MonoBehaviour {

    /// <summary>
    /// Ends the bullet camera by destroying its root with its children; CanvasHideOnAcCam.OnDestroy
    /// then shows the gameplay canvas again and puts the time scale back.
    /// </summary>
    public void CameraRestore()
    {
        Destroy(gameObject);
    }
}
