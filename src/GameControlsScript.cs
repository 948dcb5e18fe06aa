using UnityEngine;

/// <summary>
/// Sits on the "GameController" object and holds the game state that CheckMySound follows.
/// </summary>
public class GameControlsScript : MonoBehaviour {

    public static GameControlsScript instance;
    public bool isPause;
    public bool isMissionComplete;
    public static bool isMissionFailedMsg;

    void Awake () {
        instance = this;
    }
}
