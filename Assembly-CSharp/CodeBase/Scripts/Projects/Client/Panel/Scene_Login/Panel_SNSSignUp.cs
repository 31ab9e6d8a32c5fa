/*
 * Sign-up form for a nickname and an email, working through the Scene_Login given to Initialize.
 * Every method uses _scene, so Initialize must run first; it also empties both fields and clears
 * the scene's nameChecked flag. NameCheck validates the nickname locally before asking the scene.
 * NameChanged clears the flag again. SignUp goes on only with a non-empty, checked name, then
 * hands the trimmed values and the account type to the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Panel_SNSSignUp : PopupPanel
{
    [SerializeField] private InputField _name = null;
    [SerializeField] private InputField _Email = null;

    private Scene_Login _scene;
    private int _accountType;

    public override bool OnBack()
    {
        // When closed it reports the back press as not handled; when open it returns to the SNS
        // login panel and reports it handled.
        if (false == isOpen)
            return false;

        _scene.ShowSNSLogin();
        return true;
    }

    public void Initialize(Scene_Login scene, int accountType)
    {
        _scene = scene;
        _accountType = accountType;

        _name.text = string.Empty;
        _Email.text = string.Empty;
        _scene.nameChecked = false;
    }

    public void SignUp()
    {
        // Does nothing while a loading popup is open.
        if (Singleton<PopupManager>.Get().Contains(PopupManager.Type.Popup_Loading))
            return;

        if (_name.text.Trim().Length <= 0)
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized("popup_reset_password_8"));
            return;
        }
        // Initialize and NameChanged clear this flag, so editing the name after a check forces
        // another check before sign-up.
        if (false == _scene.nameChecked)
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized("id_name_31"));
            return;
        }

        GameManager.Get().accountType = _accountType;
        _scene.nicknameToSignUp = _name.text.Trim();
        // The email is only trimmed, not checked, and may be empty.
        _scene.emailToSignUp = _Email.text.Trim();
        _scene.TrySignUp(true);
    }

    public void NameCheck()
    {
        string name = _name.text.Trim();

        if (name.Length <= 0)
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized("apexnetwork_23"));
            return;
        }

        // ASCII counts 1 and other characters 2 toward a limit of 16, so 16 ASCII letters pass and
        // 9 non-ASCII characters fail.
        if (Utility.IsTooLongNickname(name))
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized("apexnetwork_22"));
            return;
        }

        _scene.TryNameCheck(name);
    }

    public void NameChanged()
    {
        _scene.nameChecked = false;
    }
}
