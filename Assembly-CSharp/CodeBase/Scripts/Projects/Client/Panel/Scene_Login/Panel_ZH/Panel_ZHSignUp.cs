/*
 * Sign-up popup that collects an id, name, email and two password fields, checks them, and hands
 * the sign-up to Scene_Login. SignUp refuses to proceed until Scene_Login.nameChecked is true.
 * Init and NameChanged reset that flag, so any edit to the name needs a fresh NameCheck. The
 * read-only properties return the fields' trimmed text.
 */
using Global;
using UnityEngine;
using UnityEngine.UI;

public class Panel_ZHSignUp : PopupPanel
{
    [SerializeField] private InputField _id = null;
    [SerializeField] private InputField _name = null;
    [SerializeField] private InputField _Email = null;
    [SerializeField] private InputField _password = null;
    [SerializeField] private InputField _confirmPassword = null;

    public string Id
    {
        get { return _id.text.Trim(); }
    }

    public string Name
    {
        get { return _name.text.Trim(); }
    }

    public string Email
    {
        get { return _Email.text.Trim(); }
    }

    public string Password
    {
        get { return _password.text.Trim(); }
    }


    /// <summary>
    /// Returns false while closed so the back press is not consumed; otherwise it switches to the
    /// login panel and reports the press as handled.
    /// </summary>
    public override bool OnBack()
    {
        if (false == isOpen)
            return false;

        Scene_Login.Get().ShowZHLogin();
        return true;
    }

    public void Init()
    {
        _id.text = string.Empty;
        _Email.text = string.Empty;
        _name.text = string.Empty;
        _password.text = string.Empty;
        _confirmPassword.text = string.Empty;
        Scene_Login.Get().nameChecked = false;
    }

    public void SignUp()
    {
        // Ignores taps while a loading popup is showing, so a request in flight is not sent twice.
        if (Singleton<PopupManager>.Get().Contains(PopupManager.Type.Popup_Loading))
            return;

        // Trimming first makes whitespace-only entries count as empty.
        if (_id.text.Trim().Length <= 0
            || _Email.text.Trim().Length <= 0
            || _name.text.Trim().Length <= 0
            || _password.text.Trim().Length <= 0
            || _confirmPassword.text.Trim().Length <= 0)
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized("popup_reset_password_8"));
            return;
        }
        if (false == Scene_Login.Get().nameChecked)
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized("id_name_31"));
            return;
        }
        // Compares the untrimmed text, unlike the Password getter, so "abc " and "abc" fail here
        // even though Password returns "abc" for both.
        if (_password.text != _confirmPassword.text)
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized("popup_confirm_password_28"));
            return;
        }

        Scene_Login.Get().TrySignUp(false);
    }

    public void NameCheck()
    {
        string name = _name.text.Trim();

        if (name.Length <= 0)
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized("apexnetwork_23"));
            return;
        }

        // Certain names change the global nation setting before the length check, and the check
        // then goes on with that same name.
        if (_name.text.Trim().Equals("apexgk"))
        {
            Global.GlobalManager.Get().nation = Nations.KOREA;
        }
        else if (_name.text.Trim().Equals("apexstaging"))
        {
            Global.GlobalManager.Get().nation = Nations.TAIWAN;
        }

        if (Utility.IsTooLongNickname(name))
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized("apexnetwork_22"));
            return;
        }

        // In debug builds, one specific name turns on development mode, resets asset bundle
        // loading and restarts from the loader scene instead of checking the name.
        if (Debug.isDebugBuild && false == Constants.DEVELOPMENT_MODE && _name.text.Trim().Equals("test_apexkr"))
        {
            Constants.DEVELOPMENT_MODE = true;
            Constants.USE_AKAMAI = false;
            AssetBundleManager.@get().ResetLoad();
            UnityEngine.SceneManagement.SceneManager.LoadScene("loader");
            return;
        }

        Scene_Login.Get().TryNameCheck(_name.text.Trim());
    }

    /// <summary>
    /// Any edit invalidates an earlier successful check.
    /// </summary>
    public void NameChanged()
    {
        Scene_Login.Get().nameChecked = false;
    }
}
