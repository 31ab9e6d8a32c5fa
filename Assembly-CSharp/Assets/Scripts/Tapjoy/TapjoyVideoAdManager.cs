/*
 * Wraps one Tapjoy video placement. Initialize creates it once, hooks the static show and failure
 * events, and preloads content; it must run before ShowAd. ShowAd stores the caller's callbacks,
 * then either shows the ad when content is ready and at once requests the next one, or reports
 * failure straight away.
 */
using UnityEngine;
using System;

public class TapjoyVideoAdManager : Singleton<TapjoyVideoAdManager> {
	private	bool	_initialized = false;
	private bool	_isReady = false;

	private System.Action		_successCallback = null;
	private System.Action		_failCallback = null;

	private TapjoyUnity.TJPlacement _tapjoyVideoAdPlacement;

	public void Initialize() {
		if (_initialized == false) {
			_tapjoyVideoAdPlacement = TapjoyUnity.TJPlacement.CreatePlacement("json_v2_android");
			_initialized = true;
			TapjoyUnity.TJPlacement.OnContentShow += OnContentShow;
			TapjoyUnity.TJPlacement.OnRequestFailure += OnRequestFail;
			RequestContent();
		}
	}

	private void RequestContent() {
		_tapjoyVideoAdPlacement.RequestContent ();
	}

	private void OnContentShow(TapjoyUnity.TJPlacement placement) {
		if (_successCallback != null)
			_successCallback();
	}

	private void OnRequestFail(TapjoyUnity.TJPlacement placement, string error) {
		Utility.LogError(error);

		if (_failCallback != null)
			_failCallback();
	}

	public void ShowAd(System.Action successCallback, System.Action failCallback) {
		Utility.Log("Show Tapjoy Video Ad");

		_successCallback = successCallback;
		_failCallback = failCallback;

		if (_tapjoyVideoAdPlacement.IsContentReady()) {
			var userID = GameManager.Get().myPlayer.id;
			TapjoyUnity.Tapjoy.SetUserID(userID.ToString());

			_tapjoyVideoAdPlacement.ShowContent();
			_isReady = false;
			// Clearing the fail callback keeps a failure of the following preload request from
			// being reported to this caller, whose ad has already been shown.
			_failCallback = null;
			RequestContent();
		} else {
			Utility.Log("need to request ad about to show");
			if (_failCallback != null)
				_failCallback();
		}
	}
}
