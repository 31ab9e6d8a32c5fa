/*
 * Drives Facebook sign-in through the Facebook Unity SDK. Login stores its callback, initializes
 * the SDK if needed, logs in with read permissions, then queries the Graph API for the user's
 * email, and reports the result through that stored callback. Each async step reads the same
 * _loginCallback field, and _infoInit makes a logged-in user skip the email query once it has
 * succeeded. Profile image fetching is a separate request with its own callback. HandleResult
 * sorts every SDK response into success or a posted error.
 */
using Facebook.Unity;
using UnityEngine;
using System.Collections.Generic;

public class FacebookManager {

	string _email;
	bool _infoInit;

	System.Action<bool> _loginCallback;
	System.Action<Texture2D> _profileCallback;


	public FacebookManager() { }

	static FacebookManager _singleton = new FacebookManager();
	public static FacebookManager Get() {
		return _singleton;
	}



	public string email {
		get { return _email; }
	}

	/// <summary>
	/// Each call replaces the stored callback, so only the most recent caller hears the outcome of
	/// a login already in flight.
	/// </summary>
	public void Login( System.Action<bool> callback ) {
		Utility.Log("Facebook Login Call!!!!!");
		_loginCallback = callback;

		if( FB.IsInitialized == false ) {
			Utility.Log("!!! FB Not Initialized");
			FB.Init(ContinueLogin);
		} else {
			ContinueLogin();
		}
	}

	void ContinueLogin() {
		if( FB.IsLoggedIn == false ) {
			Utility.Log("FB LogInWithReadPermissions");

			var perms = new List<string> { "public_profile", "email", "user_friends" };
			FB.LogInWithReadPermissions(perms, FacebookLoginCallback);
		} else {
			// An already logged-in user gets the email query only once; later calls report true
			// straight away from the cached state.
			if( _infoInit == false )
				QueryUserInfo();
			else if( _loginCallback != null )
				_loginCallback(true);
		}

	}

	/// <summary>
	/// On success the flow goes on to the email query, and the login callback fires only after that
	/// query answers.
	/// </summary>
	void FacebookLoginCallback( IResult result ) {
		var handleSuccess = HandleResult( result );
		if( handleSuccess ) {
			QueryUserInfo();
		} else {
			ExceptionHandler.Get().PostError( "FB login Failed" );
			if( _loginCallback != null )
				_loginCallback(false);
		}
	}



	void QueryUserInfo() {
		Utility.Log("QueryUserInfo");
		FB.API("/me?fields=email", HttpMethod.GET, QueryUserEmailCallback, null);
	}

	void QueryUserEmailCallback( IGraphResult result ) {
		var handleSuccess = HandleResult( result );
		if (handleSuccess) {
			var resultDic = result.ResultDictionary;
			if( Utilities.TryGetValue(resultDic, "email", out _email) ) {
				Utility.Log( "Email: " + email );
				if( _loginCallback != null )
					_loginCallback(true);
			}
			else {
				ExceptionHandler.Get().PostError( "FB query email failed" );
				if( _loginCallback != null )
					_loginCallback(false);
			}
			// This is set after any successful Graph response, even when the email key was
			// missing. A later Login while still logged in then reports true and leaves _email
			// unfilled.
			_infoInit = true;
		} else {
			ExceptionHandler.Get().PostError( "FB query info failed" );
			if( _loginCallback != null )
				_loginCallback(false);
		}

	}



	/// <summary>
	/// This reads the SDK's current access token, so it depends on a completed login.
	/// </summary>
	public string GetID() {
		return AccessToken.CurrentAccessToken.UserId;
	}

	public string GetEmail() {
		return _email;
	}

	public void GetProfileImage( System.Action<Texture2D> profileCallback ) {
		_profileCallback = profileCallback;

		Utility.Log("QueryUserProfileImage");
		FB.API("me/picture?width=128&height=128", HttpMethod.GET, GetProfileImageCallback, null);
	}

	void GetProfileImageCallback( IGraphResult result ) {
		bool handleSuccess;
		if( result != null ) {
			handleSuccess = HandleResult(result);
			if( handleSuccess ) {
				var profile = result.Texture;
				if( _profileCallback != null )
					_profileCallback(profile);
			} else {
				if( _profileCallback != null )
					_profileCallback(null);
			}
		} else {
			if( _profileCallback != null )
				_profileCallback(null);
		}

		// The callback is cleared after it runs, so it fires at most once per request.
		_profileCallback = null;
	}
	



	/// <summary>
	/// Returns true only when there is no error, the request was not cancelled and the raw body is
	/// non-empty. The checks run in that order, so an error message outranks cancellation. Every
	/// false path posts a user-facing error. Callers such as FacebookLoginCallback may post a
	/// second one of their own.
	/// </summary>
	bool HandleResult(IResult result) {
		bool ret = false;

		if (result == null) {
			Utility.LogError("Null Response\n");
			ExceptionHandler.Get().PostError( "FB internal data error" );
			return ret;
		}

		if (!string.IsNullOrEmpty(result.Error)) {
			Utility.LogError(result.Error);
			Utility.LogError(result.RawResult);
			ExceptionHandler.Get().PostError( "Network Error" );
		} else if (result.Cancelled) {
			Utility.LogError("Cancelled\n");
			ExceptionHandler.Get().PostError( "FB Login Cancelled" );
		} else if (!string.IsNullOrEmpty(result.RawResult)) {
			ret = true;
		} else {
			Utility.LogError("Empty Response\n");
			ExceptionHandler.Get().PostError( "NO data from server" );
		}

		return ret;
	}
}
