// A stand-in for MotionBlur, an image effect from the engine's standard assets: it blurs nothing,
// and only its enabled switch is used.
using UnityEngine;

public class MotionBlur : MonoBehaviour {
}
