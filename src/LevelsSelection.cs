using UnityEngine;

public class LevelsSelection : MonoBehaviour {

    /// <summary>
    /// The level the player picked, from 1 to 8; AnimalsActivation shows that level's animals.
    /// </summary>
    public static int levelNumber;
}
