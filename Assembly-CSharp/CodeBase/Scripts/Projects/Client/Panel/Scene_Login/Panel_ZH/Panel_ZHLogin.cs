/*
 * Login form for the ZH account type. Id and Password return the field text trimmed, while
 * SetSavedAccount writes both fields as given. Login refuses to run while a loading popup is open.
 * Login and SignUp set the ZH account type globally before handing off to Scene_Login. Back while
 * open returns to the SNS login panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Panel_ZHLogin : PopupPanel
{
    [SerializeField] private InputField _id = null;
    [SerializeField] private InputField _password = null;

    public string Id
    {
        get { return _id.text.Trim(); }
    }

    public string Password
    {
        get { return _password.text.Trim(); }
    }

    public override bool OnBack()
    {
        if (false == isOpen)
            return false;

        Scene_Login.Get().ShowSNSLogin();
        return true;
    }

    public void SetSavedAccount(string id, string password)
    {
        _id.text = id;
        _password.text = password;
    }

    public void Login()
    {
        if (Singleton<PopupManager>.Get().Contains(PopupManager.Type.Popup_Loading))
            return;

        GameManager.Get().accountType = Constants.ACCOUNT_TYPE_ZH;
        Scene_Login.Get().Login(false);
    }

    public void SignUp()
    {
        GameManager.Get().accountType = Constants.ACCOUNT_TYPE_ZH;
        Scene_Login.Get().ShowZHSignUp();
    }
}
