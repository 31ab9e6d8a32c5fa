/*
 * A chat report popup built from a snapshot of GameManager's reportChatObjects. show refuses once
 * the report count reaches five; otherwise it lists the other players' distinct names and six
 * localized reasons, then opens the panel. OnClickOk asks for confirmation. OnClickAgreement then
 * sends a CHAT_REPORT packet with every snapshot chat, the chosen reason and the target's id, and
 * hides the panel.
 */
using UnityEngine;
using sylefen;
using System.Collections.Generic;

/// <summary>
/// Panel 신고하기.
/// </summary>
public class Panel_Report : PopupPanel
{
	[SerializeField]
	private UIInput _explainInput;
	
	[SerializeField]
	private UIScrollablePopupList _reportUserList;

	[SerializeField]
	private UIScrollablePopupList _reportReasonList;

	/// <summary>
	/// The snapshot makes sure the sent chats are the same ones the name list was built from.
	/// </summary>
	private List<ReportChat> copiedReportChats = new List<ReportChat>();

	/// <summary>
	/// 신고하기를 열기 전에 초기화.
	/// </summary>
	public void show()
	{
		copiedReportChats.Clear();

		// 신고 횟수 초과.
		if (GameManager.Get().ChatReportCount >= 5)
		{
			// This returns before SetActive, so the panel stays hidden and only the alert shows.
			Panel_Alert alert = GameManager.Get().showAlert(LocalizerUtility.Localized("ERR0150"), Panel_Alert.ButtonType.OKAY);
			alert.messageLabel.effectStyle = UILabel.Effect.Outline;
			alert.messageLabel.effectColor = Color.black;
			alert.messageLabel.effectDistance = new Vector2 (2,2);
			return;
		}

		// 채팅 리스트의 사본을 만든다.
		for(int i = 0; i < GameManager.Get ().reportChatObjects.Count; i++)
		{
			copiedReportChats.Add (GameManager.Get ().reportChatObjects [i]);
		}

		_explainInput.defaultText = LocalizerUtility.Localized ("MNU0229");
		gameObject.SetActive (true);

		// 신고대상 리스트 생성.
		_reportUserList.items.Clear();

		for (int i = 0; i < copiedReportChats.Count; i++)
		{
			// 내 채팅은 제외.
			if(copiedReportChats[i].Name == GameManager.Get().myPlayer.tplayer.@public.name)
				continue;

			// 중복 확인.
			if(_reportUserList.items.Contains (copiedReportChats[i].Name))
				continue;

			// The duplicate check runs first, so each name is listed once. Empty names are never
			// listed.
			if(copiedReportChats[i].Name != string.Empty)
				_reportUserList.items.Add (copiedReportChats[i].Name);

			// default 닉네임 입력
			if(_reportUserList.items.Count == 1)
				_reportUserList.value = _reportUserList.items [0];
		}

		// 신고 사유 리스트 생성.
		_reportReasonList.items.Clear ();

		// The reason keys run from "MNU01500" to "MNU01505".
		for(int i = 0; i < 6; i++)
		{
			_reportReasonList.items.Add(LocalizerUtility.Localized("MNU0150" + i.ToString()));
		}

		_reportReasonList.value = _reportReasonList.items [0];
	}

	/// <summary>
	/// 확인 버튼 클릭.
	/// </summary>
	public void OnClickOk()
	{
		// 대상 유저가 유효하지 않음.
		if (_reportUserList.value == string.Empty)
		{
			Panel_Alert alert1 = GameManager.Get().showAlert(LocalizerUtility.Localized("ERR0152"), Panel_Alert.ButtonType.OKAY);
			alert1.messageLabel.effectStyle = UILabel.Effect.Outline;
			alert1.messageLabel.effectColor = Color.black;
			alert1.messageLabel.effectDistance = new Vector2 (2,2);
			return;
		}

		// A result of 1 sends the report. Any other result only closes the alert.
		Panel_Alert alert = GameManager.Get().showAlert(LocalizerUtility.Localized ("ERR0153"), Panel_Alert.ButtonType.YES_NO, delegate(Panel_Alert a, int result) { 
			if(result == 1)
			{
				OnClickAgreement();
			}
		});
		
		alert.messageLabel.effectStyle = UILabel.Effect.Outline;
		alert.messageLabel.effectColor = Color.black;
		alert.messageLabel.effectDistance = new Vector2 (2,2);
	}

	public void OnClickAgreement()
	{
		Packet p = new Packet ();
		p.type = Packet.Type.CHAT_REPORT;

		// The report type is the reason index plus one, so the first reason sends 1.
		ChatReport report = new ChatReport ();
		report.myUserID = GameManager.Get ().myPlayer.tplayer.id;
		report.message = _explainInput.value; ;

		// 선택된 신고 사유.
		report.type = _reportReasonList.items.IndexOf(_reportReasonList.value) + 1;

		// found lets only the first chat with the chosen name set reportUserID. Every chat is
		// still attached.
		bool found = false;
		for (int i = 0; i < copiedReportChats.Count; i++) {

			ReportChat aChat = copiedReportChats[i];

			TChatReport chat = new TChatReport();
			
			chat.userID = aChat.Id;
			chat.nickname = aChat.Name;
			
			chat.message = aChat.Text;
			
			chat.timestamp = aChat.Timestamp;
			chat.type = (int)aChat.type;
			
			report.chats.Add(chat);

			if(found)
				continue;

			// 선택된 이름으로 검색.
			if(aChat.Name == _reportUserList.value)
			{
				report.reportUserID = aChat.Id;
				found = true;
			}
		}

		Utility.AppendValue(p, report);
		ClientManager.SendPacket(p, true);
		gameObject.SetActive(false);
	}

	public void OnClickCancel()
	{
		gameObject.SetActive (false);
	}

	public override bool OnBack() 
	{
		// Returning false while closed leaves the back press for other handlers. When open, the
		// panel closes and the press is consumed.
		if (isOpen == false)
			return false;

		
		OnClickCancel();
		
		return true;
	}
}
