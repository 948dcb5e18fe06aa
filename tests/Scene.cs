using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean scene and makes its objects as a scene would.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        Application.LoadLevel("Level1");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        FPSInputController.firstFire = false;
        GameControlsScript.isMissionFailedMsg = false;
        AudioListener.pause = false;
    }

    protected static GameObject Make(string name, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// Gives each unassigned GameObject field a new object named after the field.
    /// </summary>
    protected static T Fill<T>(T behaviour, bool active) where T : MonoBehaviour
    {
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(GameObject) && field.GetValue(behaviour) == null) field.SetValue(behaviour, Make(field.Name, active));
        }
        return behaviour;
    }
}
