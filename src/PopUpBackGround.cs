/*
 * Shows or hides one popup GameObject using Unity's SetActive.
 */
using UnityEngine;

public class PopUpBackGround {
    GameObject go_PopUp;

    ~PopUpBackGround()
    {
    }

    public void setPopUp(bool value)
    {
        go_PopUp.SetActive(value);
    }
}
