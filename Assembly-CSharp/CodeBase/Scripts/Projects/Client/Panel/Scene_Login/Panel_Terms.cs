/*
 * Terms popup: agreeing saves the agreement flag that the language panel reads, hides the panel
 * and starts login setup; disagreeing quits the application.
 */
using UnityEngine;

public class Panel_Terms : PopupPanel
{
    public void Show()
    {
        Utility.SetActive(this, true);
    }

    public void Agree()
    {
        PlayerPrefs.SetInt(Constants.KEY_AGREE_TERMS, 1);
        PlayerPrefs.Save();

        Utility.SetActive(this, false);
        Scene_Login.Get().InitLoginType();
    }

    public void Disagree()
    {
        Application.Quit();
    }
}
