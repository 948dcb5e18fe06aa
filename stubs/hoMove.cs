// A stand-in for hoMove, the waypoint path mover of a third-party asset, which can't be had here:
// it holds the speed that ChangeSpeed sets and moves nothing.
using UnityEngine;

public class hoMove : MonoBehaviour {

    public float speed;

    public void ChangeSpeed(float value)
    {
        speed = value;
    }
}
