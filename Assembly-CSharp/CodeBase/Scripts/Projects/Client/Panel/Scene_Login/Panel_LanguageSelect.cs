/*
 * Popup that shows one button for each language usable in the player's nation and handles the
 * pick. Show fills _languages, which Select indexes, so Show must run first. A pick marks first
 * play as done. A different language is then switched to; if it is unchanged, the terms panel
 * opens or login setup starts, depending on the saved agreement.
 */
using System.Collections.Generic;
using Global;
using UnityEngine;
using UnityEngine.UI;

public class Panel_LanguageSelect : PopupPanel
{
    [SerializeField] private Button[] _languageButtons = null;
    [SerializeField] private Panel_Terms _panelTerms = null;

    private List<Language> _languages;

    public void Show()
    {
        _languages = GlobalManager.Get().GetUsableLanguage(GlobalManager.Get().nation);

        for (int i = 0; i < _languageButtons.Length; i++)
        {
            // Buttons past the language count are hidden; e.g. 3 buttons and 2 languages show
            // buttons 0 and 1 and hide 2.
            Utility.SetActive(_languageButtons[i], i < _languages.Count);
        }

        Utility.SetActive(this, true);
    }

    public void Select(int index)
    {
        // the language is chosen once, on the first play
        PlayerPrefs.SetInt(Constants.KEY_FIRST_PLAY, 1);
        PlayerPrefs.Save();

        Utility.SetActive(this, false);

        if (GlobalManager.Get().language != _languages[index])
        {
            // the setter reloads the scene in the new language
            GlobalManager.Get().language = _languages[index];
            return;
        }

        // A key that was never saved reads as 0, so a fresh install shows the terms.
        if (PlayerPrefs.GetInt(Constants.KEY_AGREE_TERMS, 0) == 0)
        {
            _panelTerms.Show();
        }
        else
        {
            Scene_Login.Get().InitLoginType();
        }
    }
}
