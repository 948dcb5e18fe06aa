/*
 * Shows the animal group for the current level. Start hides all eight groups, activateAnimals
 * turns on only the group whose number matches LevelsSelection.levelNumber, and DeActivateAnimals
 * hides them all again. The static instance lets other scripts reach these calls once this
 * component has started.
 */
using UnityEngine;

public class AnimalsActivation : MonoBehaviour {

    public GameObject AnimalsLevel1;
    public GameObject AnimalsLevel2;
    public GameObject AnimalsLevel3;
    public GameObject AnimalsLevel4;
    public GameObject AnimalsLevel5;
    public GameObject AnimalsLevel6;
    public GameObject AnimalsLevel7;
    public GameObject AnimalsLevel8;

    public static AnimalsActivation instance;
	// Use this for initialization
	void Start () {

        // Assigned in Start, so instance stays unset until this component's first frame has begun.
        instance = this;

        AnimalsLevel1.SetActive(false);
        AnimalsLevel2.SetActive(false);
        AnimalsLevel3.SetActive(false);
        AnimalsLevel4.SetActive(false);
        AnimalsLevel5.SetActive(false);
        AnimalsLevel6.SetActive(false);
        AnimalsLevel7.SetActive(false);
        AnimalsLevel8.SetActive(false);

	}

    /// <summary>
    /// Leaves the other groups as they are, and a levelNumber outside 1 to 8 activates nothing. For
    /// example, levelNumber 3 turns on only AnimalsLevel3, and a second call changes nothing
    /// because that group is already active.
    /// </summary>
    public void activateAnimals()
    {
        

        if (AnimalsLevel1.activeInHierarchy == false && LevelsSelection.levelNumber == 1)
        {
            AnimalsLevel1.SetActive(true);
        }
        if (AnimalsLevel2.activeInHierarchy == false && LevelsSelection.levelNumber == 2)
        {
            AnimalsLevel2.SetActive(true);
        }
        if (AnimalsLevel3.activeInHierarchy == false && LevelsSelection.levelNumber == 3)
        {
            AnimalsLevel3.SetActive(true);
        }
        if (AnimalsLevel4.activeInHierarchy == false && LevelsSelection.levelNumber == 4)
        {
            AnimalsLevel4.SetActive(true);
        }
        if (AnimalsLevel5.activeInHierarchy == false && LevelsSelection.levelNumber == 5)
        {
            AnimalsLevel5.SetActive(true);
        }
        if (AnimalsLevel6.activeInHierarchy == false && LevelsSelection.levelNumber == 6)
        {
            AnimalsLevel6.SetActive(true);
        }
        if (AnimalsLevel7.activeInHierarchy == false && LevelsSelection.levelNumber == 7)
        {
            AnimalsLevel7.SetActive(true);
        }
        if (AnimalsLevel8.activeInHierarchy == false && LevelsSelection.levelNumber == 8)
        {
            AnimalsLevel8.SetActive(true);
        }
    
    }


    /// <summary>
    /// Hides all eight groups whatever the level, which returns them to the state Start leaves them
    /// in.
    /// </summary>
    public void DeActivateAnimals()
    {
        AnimalsLevel1.SetActive(false);
        AnimalsLevel2.SetActive(false);
        AnimalsLevel3.SetActive(false);
        AnimalsLevel4.SetActive(false);
        AnimalsLevel5.SetActive(false);
        AnimalsLevel6.SetActive(false);
        AnimalsLevel7.SetActive(false);
        AnimalsLevel8.SetActive(false);
    }

}
