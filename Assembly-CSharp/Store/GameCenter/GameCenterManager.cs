using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms;
using Sylefen;

public class GameCenterManager {

	const string TEMP_EMAIL_POSTFIX = "@gamecenter.example";


	string _tempEmail;

	public bool logined { get; set; }


	Texture2D _profileImage;


	System.Action<bool> _loginCallback;


	public GameCenterManager() { }

	static GameCenterManager _singleton = new GameCenterManager();
	public static GameCenterManager Get() {
		return _singleton;
	}


	public void Initialize() {
	}


	public void Login( System.Action<bool> callback ) {
		_loginCallback = callback;
		if( Social.localUser.authenticated == false ) {
			Social.localUser.Authenticate(LoginCallback);
		} else {
			LoginCallback(true);
		}
	}

	void LoginCallback( bool result ) {
		logined = result;
		Utility.Log("GameCenter Login: "+logined);

		if( _loginCallback != null ) {
			_loginCallback(logined);
			// The callback is cleared so a later authentication result does not reach an earlier
			// caller.
			_loginCallback = null;
		}
	}

	public void GetProfileImage( System.Action<Texture2D> profileCallback ) {
		Utility.Log("GetUserProfileImage");

		if( Social.localUser.authenticated == false ) {
			Utility.Log("GetProfileImage Not Authenticated");
			profileCallback(null);
			return;
		}

		// A rejected image is not cached, so the next call reads the avatar again. For example, an
		// image 64 pixels wide logs 64 and returns null.
		if( _profileImage == null ) {
			_profileImage = Social.localUser.image;
			if( _profileImage == null || _profileImage.width < 128 ) {
				Utility.LogError("GetProfileImage Error " + (_profileImage == null ? 0 : _profileImage.width) + " image_too_small");
				_profileImage = null;
			}
		}

		profileCallback(_profileImage);
	}

	public void ShowAchievements() {
		Social.ShowAchievementsUI();
	}

	public string GetName() {
		if( Social.localUser.authenticated == true )
			return Social.localUser.userName;
		return null;
	}

	public void SetAchievement( string id, bool value ) {
		// Sends 100 for a true value and 0 for a false one, so progress is never partial.
		var progress = value ? 100.0f : 0;
		Social.ReportProgress(id, progress, (bool success) => { Utility.Log(string.Format("GameCenter_[{0}]=>{1}:{2}", id, value, success)); } );
	}

	public string GetID() {
		if( Social.localUser.authenticated == true ) {
			return Social.localUser.id;
		}
		return null;
	}

	public string GetUserEmail() {
		if( Social.localUser.authenticated == true ) {
			if( Utility.IsNullOrEmpty( _tempEmail ) ) {
				var builder = new System.Text.StringBuilder();
				builder.Append(Social.localUser.id).Append(TEMP_EMAIL_POSTFIX);
				_tempEmail = builder.ToString();
			}
			return _tempEmail;
		}
		// Returns an empty string here, while GetName and GetID return null when the user is not
		// authenticated.
		return string.Empty;
	}
}
