/*
 * Shows the room's observer list, observer count and observation controls, built from the room
 * state held by GameManager, and sends packets when those controls are used. Reload redraws
 * everything and caches in _isObserver whether the local player is among the observers.
 * OnClickToObserve reads that cached flag to pick the mode to request, so the flag reflects the
 * state at the last Reload. A toggle expands or collapses the name rows, and OnBack collapses them
 * before letting a back action through.
 */
using UnityEngine;
using System.Collections.Generic;
using sylefen;

public class Panel_Observation : PopupPanel
{
	private const float OBSERVER_BTN_COOLTIME = 1.0f;

	private bool _opExpended = false;
	private bool _isObserver = false;

	[SerializeField] UIImageButton toggleOPButton;
	[SerializeField] UILabel waitingObserverCountLabel;
	[SerializeField] UISprite opBackground;
	[SerializeField] UIImageButton observeButton;
	[SerializeField] UISprite observeEyeIcon;
	[SerializeField] UILabel observeButtonLabel;
	[SerializeField] UIImageButton masterObserveButton;
	[SerializeField] GameObject allowObservationButton;
	[SerializeField] UISprite allowObservationSprite;
	[SerializeField] GameObject[] observerNameObjects;
	[SerializeField] UILabel[] observerNameLabels;
	[SerializeField] GameObject[] observerKickButtons;

	private float _observerBtnClickAt = 0.0f;

	// Use this for initialization
	public void Start ()
	{
		Reload();
	}

	public void Reload()
	{
		// Assumes the observer count fits within the label and kick-button arrays, since rows are
		// indexed by observer position.
		List<TPlayer> observerList = GameManager.Get().room.troom.observers;
		_isObserver = false;

		for(int i = 0; i < observerList.Count; i++)
		{
			if(observerList[i].id == GameManager.Get().myPlayer.id)
				_isObserver = true;
		}

		// The room master gets the allow toggle, the kick buttons and the master observe button in
		// place of the normal one.
		bool isMasterObserver = GameManager.Get().room.troom.masterPlayerID == GameManager.Get().myPlayer.id;
		allowObservationButton.SetActive(isMasterObserver);

		for(int i = 0; i < observerList.Count; i++)
		{
			observerNameLabels[i].text = string.Format("Lv.{0} [{1}]", observerList[i].@public.level, Utility.NickColor(Utility.escapeNGUISymbols(observerList[i].@public.name), observerList[i].@public.nameColor));
			observerKickButtons[i].SetActive(isMasterObserver);
		}

		// Clears the rows past the current count so that a shrinking list leaves no stale names or
		// kick buttons.
		for(int i = observerList.Count; i < observerNameObjects.Length; i++)
		{
			observerNameLabels[i].text = string.Empty;
			observerKickButtons[i].SetActive(false);
		}

		observeButtonLabel.text = _isObserver ? StrDictionary.str(788) /*Observe Cancel*/ : StrDictionary.str(320) /*Observe*/;
		observeButtonLabel.color = _isObserver ? new Color(251 / 255f, 50 / 255f, 50 / 255f) : Color.white;
		Utility.SetActive(observeButton, !isMasterObserver);
		Utility.SetActive(masterObserveButton, isMasterObserver);

		observeEyeIcon.spriteName = _isObserver ? "etc_observation_img_eye_on" : "etc_observation_img_eye_off";
		waitingObserverCountLabel.text = string.Format("{0} {1}", observerList.Count, StrDictionary.str(787));

		Utility.SetActive(allowObservationSprite, GameManager.Get().room.troom.allowObservation);
	}

	public void OnClickToggleObservationPanel()
	{
		_opExpended = !_opExpended;

		for(int i = 0; i < observerNameObjects.Length; i++)
		{
			observerNameObjects[i].SetActive(_opExpended);
		}

		// Width stays 230, and the height is 265 when expanded and 55 when collapsed.
		opBackground.SetDimensions(230, _opExpended ? 265 : 55);
	}

	public void OnClickToObserve()
	{
		// A click 0.6s after the last accepted click gives 0.6 < 1.0, so it only posts a system
		// chat line. The timestamp is not updated then, so the cooldown counts from the last
		// accepted click.
		if(Time.time - _observerBtnClickAt < OBSERVER_BTN_COOLTIME)
		{
			ChattingManager.singleton.AddChat(StrDictionary.str(610), ChattingManager.GetChatColor(ChattingManager.Type.System, false), ChattingManager.Type.System);
			return;
		}
		_observerBtnClickAt = Time.time;

		var packetType = Packet.Type.CHANGE_PLAYER_MODE;
		var content = new ChangePlayerMode();
		// Requests mode 1 when already observing and mode 2 otherwise.
		content.mode = _isObserver ? 1 : 2;
		ClientManager.SendPacket(packetType, content);
	}

	public void OnClickToggleAllowObservation()
	{
		var packetType = Packet.Type.CHANGE_ALLOW_OBSERVATION;
		var content = new ChangeAllowObservation();
		// Asks for the inverse of the current flag without changing it locally, so the sprite only
		// changes on the next Reload.
		content.allow = !GameManager.Get().room.troom.allowObservation;
		ClientManager.SendPacket(packetType, content);
	}

	public override bool OnBack()
	{
		// Returns false when collapsed so the back action is not consumed.
		if(!_opExpended)
		{
			return false;
		}
		OnClickToggleObservationPanel();
		return true;
	}
}
