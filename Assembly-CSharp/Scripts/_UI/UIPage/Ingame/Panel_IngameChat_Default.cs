/*
 * Lays out the in-game chat panel at one of three sizes, Default0, Default1 or Default2, and sets
 * up its mode buttons and input field to match. RefreshUI stores the chosen size in _curUIType,
 * and the scrollView property later reads that value back. RefreshUI moves the shared chat table
 * into the scroll view for that size. It then activates only that view's scroll view, scroll bar
 * and drag handler. The mode buttons change depending on two things: whether the room disables
 * room chat and whether the game has started.
 */
using System;
using UnityEngine;
using sylefen;

public class Panel_IngameChat_Default : MonoBehaviour
{
	public UIScrollView scrollViewSmall => _scrollViewSmall;
	public UIScrollView scrollViewMedium => _scrollView;
	public UIScrollView scrollViewBig => _scrollViewBig;

	#region Unity Interface
	[SerializeField]
	private ChattingManager _chattingManager;
	[SerializeField]
	private GameObject _sizeBtns;
	[SerializeField]
	private ChattingModeEnableButton[] _modeEnableBtns;
	[SerializeField]
	private ChattingModeSelectButton[] _modeSelectBtns;
	[SerializeField]
	private GameObject _top;
	[SerializeField]
	private UIScrollView _scrollView;
	[SerializeField]
	private UIChatTable _table;
	[SerializeField]
	private UIScrollBar _scrollBar;
	[SerializeField]
	private UIDragScrollView _dragScrollView;
	[SerializeField]
	private UIScrollView _scrollViewBig;
	[SerializeField]
	private UIScrollBar _scrollBarBig;
	[SerializeField]
	private UIDragScrollView _dragScrollViewBig;
	[SerializeField]
	private UIScrollView _scrollViewSmall;
	[SerializeField]
	private UIScrollBar _scrollBarSmall;
	[SerializeField]
	private UIDragScrollView _dragScrollViewSmall;
	[SerializeField]
	private UISprite _background;
	#endregion Inspector Interface

	#region Private Fields
	/// <summary>
	/// Written only by RefreshUI; scrollView reads it, so scrollView always reflects the last size
	/// applied.
	/// </summary>
	private ChattingManager.UIType _curUIType;
	#endregion

	#region Private Variables
	/// <summary>
	/// Yields false when GameManager has no room, so the restricted layout never applies outside a
	/// room.
	/// </summary>
	private bool disableRoomChatting
	{
		get
		{
			return GameManager.Get().room != null && GameManager.Get().room.disableRoomChatting;
		}
	}
	/// <summary>
	/// Each link of the chain is null-checked, so this is false outside a game scene or before the
	/// room exists.
	/// </summary>
	private bool isStarted
	{
		get
		{
			return Scene_Game.Get() != null && Scene_Game.Get().room != null && Scene_Game.Get().room.isStarted;
		}
	}
	/// <summary>
	/// Returns the scroll view that currently holds the table; any type other than Default0 and
	/// Default1 falls through to the big view.
	/// </summary>
	public UIScrollView scrollView
    {
        get 
        {
            if (_curUIType == ChattingManager.UIType.Default0)
                return _scrollViewSmall;
            else if (_curUIType == ChattingManager.UIType.Default1)
                return _scrollView;
            return _scrollViewBig;
        }
    }
	public UIChatTable table => _table;
	#endregion

	#region Public Methods
	public void RefreshUI(ChattingManager.UIType uiType)
    {
		_curUIType = uiType;

		// Set Buttons' size
		if (uiType == ChattingManager.UIType.Default0)
		{
			// Each size pairs a button position, a top bar offset, a background height (65, 122 or
			// 244) and a table offset. Each step up roughly doubles the visible height.
			_sizeBtns.transform.localPosition = new Vector3(180, 150);
			_top.transform.localPosition = new Vector3(0, 15);
			_background.transform.localPosition = new Vector3(0, -30.5f);
			_background.height = 65;
			// SetParent keeps the world position by default, so the table's local position is
			// assigned after the reparent, in the new parent's space.
			_table.transform.SetParent(_scrollViewSmall.transform);
			_table.transform.localPosition = new Vector3(-220, 30);
		}
		else if (uiType == ChattingManager.UIType.Default1)
        {
			_sizeBtns.transform.localPosition = new Vector3(180, 210);
			_top.transform.localPosition = new Vector3(0, 75);
			_background.transform.localPosition = new Vector3(0, 0);
			_background.height = 122;
			_table.transform.SetParent(_scrollView.transform);
			_table.transform.localPosition = new Vector3(-220, 60);
		}
		else if (uiType == ChattingManager.UIType.Default2)
        {
			_sizeBtns.transform.localPosition = new Vector3(180, 335);
			_top.transform.localPosition = new Vector3(0, 200);
			_background.transform.localPosition = new Vector3(0, 61);
			_background.height = 244;
			_table.transform.SetParent(_scrollViewBig.transform);
			_table.transform.localPosition = new Vector3(-220, 120);
		}

		// Set ScrollView active
		Utility.SetActive(_scrollViewSmall, _curUIType == ChattingManager.UIType.Default0);
		Utility.SetActive(_scrollView, _curUIType == ChattingManager.UIType.Default1);
		Utility.SetActive(_scrollViewBig, _curUIType == ChattingManager.UIType.Default2);

		// Set ScrollBar active
		Utility.SetActive(_scrollBarSmall, _curUIType == ChattingManager.UIType.Default0);
		Utility.SetActive(_scrollBar, _curUIType == ChattingManager.UIType.Default1);
		Utility.SetActive(_scrollBarBig, _curUIType == ChattingManager.UIType.Default2);

		// Change the DragScrollView targets
		Utility.SetActive(_dragScrollViewSmall, _curUIType == ChattingManager.UIType.Default0);
		Utility.SetActive(_dragScrollView, _curUIType == ChattingManager.UIType.Default1);
		Utility.SetActive(_dragScrollViewBig, _curUIType == ChattingManager.UIType.Default2);

		// Both conditions must hold, so room chat stays available before the game starts even in
		// rooms that disable it.
		if (disableRoomChatting && isStarted)
        {
			// Turns Team listening on and turns Room and Clan listening off; only the Clan call
			// passes true as the third flag.
			_chattingManager.SetListen(ChattingManager.Type.Team, true, false);
			_chattingManager.SetListen(ChattingManager.Type.Room, false, false);
			_chattingManager.SetListen(ChattingManager.Type.Clan, false, true);

			// In this layout slot 0 becomes Team, slot 1 becomes Megaphone and slot 2 is hidden
			// below.
			_modeEnableBtns[0].SetType(ChattingManager.Type.Team);
			_modeEnableBtns[1].SetType(ChattingManager.Type.Megaphone);
			_modeSelectBtns[0].SetType(ChattingManager.Type.Team);
			_modeSelectBtns[1].SetType(ChattingManager.Type.Megaphone);

			// Expire Megaphone Button
			if (_modeEnableBtns[2].isActiveAndEnabled)
				_modeSelectBtns[0].OnSelectBtn();
			Utility.SetActive(_modeEnableBtns[2], false);
			Utility.SetActive(_modeSelectBtns[2], false);

			// Input
			{
				// With one button fewer, the input moves left from x 88 to 60 and widens from 248
				// to 307. Its collider, label and sprite are resized together so they stay
				// aligned.
				_chattingManager.input.transform.localPosition = new Vector3(60, -89);
				_chattingManager.input.GetComponent<BoxCollider>().size = new Vector3(307, 43, 1);
				_chattingManager.input.label.width = 320;
				_chattingManager.input.label.transform.localPosition = new Vector3(-160, 0);
				_chattingManager.input.GetComponentInChildren<UISprite>().width = 307;
				_chattingManager.input.GetComponentInChildren<UISprite>().transform.localPosition = new Vector3(-172, 0, 0);
			}
		}
		else
        {
			// Restores the third slot that the restricted branch hides.
			Utility.SetActive(_modeEnableBtns[2], true);
			Utility.SetActive(_modeSelectBtns[2], true);
			_modeEnableBtns[0].SetType(ChattingManager.Type.Room);

			// The previous type is kept so that a change, such as Clan becoming Team when the game
			// starts, turns listening on for the new type and off for the old one.
			var before = _modeEnableBtns[1].type;
			_modeEnableBtns[1].SetType(isStarted ? ChattingManager.Type.Team : ChattingManager.Type.Clan);
			if (before != _modeEnableBtns[1].type)
			{
				_modeEnableBtns[1].SetListen(true);
				_chattingManager.SetListen(before, false, false);
			}
			_modeEnableBtns[2].SetType(ChattingManager.Type.Megaphone);

			_modeSelectBtns[0].SetType(ChattingManager.Type.Room);
			_modeSelectBtns[1].SetType(isStarted ? ChattingManager.Type.Team : ChattingManager.Type.Clan);
			_modeSelectBtns[2].SetType(ChattingManager.Type.Megaphone);

			// Input
			{
				_chattingManager.input.transform.localPosition = new Vector3(88, -89);
				_chattingManager.input.GetComponent<BoxCollider>().size = new Vector3(248, 43, 1);
				_chattingManager.input.label.width = 225;
				_chattingManager.input.label.transform.localPosition = new Vector3(-130, 0);
				_chattingManager.input.GetComponentInChildren<UISprite>().width = 248;
				_chattingManager.input.GetComponentInChildren<UISprite>().transform.localPosition = new Vector3(-142, 0, 0);
			}
		}
    }
	#endregion //Public Methods
}
