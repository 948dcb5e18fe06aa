/*
 * Returns from level selection to the menu by showing the selector, menu camera and menu canvas,
 * hiding the selection objects, and restoring normal time scale.
 */
using UnityEngine;

public class BackBtnLevelSlc : MonoBehaviour {

    public GameObject Selector;
    public GameObject vr;
    public GameObject non_vr;
    public GameObject canvas_slc;
    public GameObject cam_menu;
    public GameObject canvas_menu;

    public void back()
    {
        Selector.SetActive(true);
        vr.SetActive(false);
        non_vr.SetActive(false);
        gameObject.SetActive(false);
        canvas_slc.SetActive(false);
        cam_menu.SetActive(true);
        canvas_menu.SetActive(true);

        Time.timeScale = 1;
    }
}
