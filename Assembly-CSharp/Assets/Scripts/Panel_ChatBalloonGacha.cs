/*
 * Plays a reveal animation for received chat-balloon items, then shows them one at a time.
 * ShowItems takes parallel lists of item ids and day counts and starts a coroutine. The coroutine
 * flashes a white overlay, swaps the opening view for the opened one, and after about four seconds
 * shows the first item. Each close or back press then removes and shows the next pair, and the
 * panel hides once either list runs out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Panel_ChatBalloonGacha : PopupPanel {

	[SerializeField] private UISprite		_white;
	[SerializeField] private UITexture		_chatBalloon;
	[SerializeField] private UILabel		_itemInfo;
	[SerializeField] private UITexture		_nameTag;

	[SerializeField] private GameObject		_opening;
	[SerializeField] private GameObject		_opened;

	private TweenAlpha		_whiteTweenAlpha;
	private TweenAlpha		_balloonTweenAlpha;

	private List<int>		_items;
	private List<int>		_dayCounts;

	private ResourceItem	_curItem;
	private int				_curDayCount;

	void Awake() {
		_whiteTweenAlpha = _white.GetComponent<TweenAlpha>();
		_balloonTweenAlpha = _chatBalloon.GetComponent<TweenAlpha>();
	}

	public void ShowItems(List<int> items, List<int> dayCounts) {
		Utility.SetActive(this, true);

		// The lists are kept by reference and shrunk with RemoveAt, so the caller's lists empty as
		// items are shown.
		_items = items;
		_dayCounts = dayCounts;
		_opening.SetActive(true);
		_opened.SetActive(false);

		this.StartCoroutine(this.ShowOpening());
	}

	private IEnumerator ShowOpening() {
		TweenScale[] tweenScales = _chatBalloon.GetComponents<TweenScale>();

		//set init state
		_white.color = new Color(1, 1, 1, 0);
		_chatBalloon.transform.localScale = new Vector3(1.5f, 1.5f);
		_balloonTweenAlpha.ResetToBeginning();

		//fade in white
		_whiteTweenAlpha.from = 0;
		_whiteTweenAlpha.to = 1;
		_chatBalloon.pivot = UIWidget.Pivot.Center;

		_whiteTweenAlpha.duration = 0.7f;
		_whiteTweenAlpha.ResetToBeginning();
		_whiteTweenAlpha.PlayForward();
		// The 2-second wait outlasts the 0.7-second fade, so the overlay is fully white before the
		// views switch.
		yield return new WaitForSeconds(2);

		//chage state
		_opening.SetActive(false);
		_opened.SetActive(true);

		_chatBalloon.transform.localPosition = new Vector3(0, -278f, 1);
		_balloonTweenAlpha.PlayForward();

		for (int i = 0; i < tweenScales.Length; i++) {
			tweenScales[i].ResetToBeginning();
			tweenScales[i].PlayForward();
		}

		_whiteTweenAlpha.from = 1;
		_whiteTweenAlpha.to = 0;
		_whiteTweenAlpha.duration = 0.5f;

		_whiteTweenAlpha.ResetToBeginning();
		_whiteTweenAlpha.PlayForward();

		_chatBalloon.pivot = UIWidget.Pivot.Bottom;
		
		yield return new WaitForSeconds(2);

		//show items
		ShowItems();
	}

	private void ShowItems() {
		// Checking both counts keeps the parallel lists from being indexed past their ends when
		// one is shorter.
		if (_items.Count <= 0 || _dayCounts.Count <= 0) {
			Utility.SetActive(this, false);
			return;
		}

		int itemID = _items [0];
		_curItem = ResourceManager.get().getItemByID(itemID);
		_items.RemoveAt(0);

		_curDayCount =  _dayCounts[0];
		_dayCounts.RemoveAt(0);

		// An id with no matching resource item still consumes its pair, but the previous item
		// stays displayed until the next close.
		if (_curItem == null)
			return;

		Utility.SetActive(_nameTag, true);
		
		_nameTag.mainTexture = _curItem.sprite.texture;
		_nameTag.MakePixelPerfect();
		_nameTag.transform.localScale = Vector3.one * 1.5f;
		
		// Counts under 3650 days (ten years) show the day count; for example, 30 formats
		// TEXT_UI_574 with 30. A count of 3650 or more uses TEXT_UI_573 without a number.
		if (_curDayCount < 10 * 365) {
			_itemInfo.text = string.Format(LocalizerUtility.Localized("TEXT_UI_574"),
				_curItem.name, _curDayCount, LocalizerUtility.Localized("TEXT_UI_434"));
		} else {
			_itemInfo.text = string.Format (LocalizerUtility.Localized("TEXT_UI_573"),
				_curItem.name, LocalizerUtility.Localized("TEXT_UI_435"));
		}
	}

	public void OnClose() {
		ShowItems();
	}

	public override bool OnBack() {
		if(isOpen == false)
			return false;
		else {
			OnClose();
			return true;
		}
	}
}
