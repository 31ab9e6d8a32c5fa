/*
 * Sends a back press on the open sign-up popup to the login scene's cancel handler.
 */
using UnityEngine;

public class Panel_SignUp : PopupPanel
{

    public override bool OnBack()
    {
        // A closed panel returns false without cancelling.
        if (!isOpen)
            return false;

		Scene_Login.Get().OnClickCancelSignup();
		return true;
    }

}
