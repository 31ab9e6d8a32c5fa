/*
 * Shows a confession post as a popup with accept and reject buttons, or, for emotion posts, plays
 * a one-way animation; it then answers the sender and closes. Init must run first. It stores the
 * post, the separate UI object and the Animator. For non-emotion posts it also takes over the UI's
 * buttons and text, wires their clicks and starts a fade-in. Both paths finish in
 * ShowDirectionAndEnd, which destroys the UI object, plays the matching animator trigger, sends an
 * answer packet for YES or NO, requests the post by ID and destroys this panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

using sylefen;

public class Panel_Confession : MonoBehaviour
{
	public Button acceptBtn;
	public Button rejectBtn;
	public Text content;

	/// <summary>
	/// Seconds to wait after the in, yes and no animator triggers before moving on.
	/// </summary>
	const float IN_PLAYTIME = 0.5f;
	const float YES_PLAYTIME = 1f;
	const float NO_PLAYTIME = 0.6f;

	enum DirectionType
	{
		IN,
		YES,
		NO
	}

	private TPost _post;
	private Panel_Confession_UI _ui;
	private Animator _animator;

	public void Init(Panel_Confession_UI ui, TPost post)
	{
		this._post = post;
		this._ui = ui;
		this._animator = GetComponent<Animator>();

		// Emotion posts skip the buttons entirely and go straight to the closing sequence.
		if (post.type == (int)PostType.EMOTION)
		{
			StartCoroutine(ShowDirectionAndEnd(DirectionType.IN));
			return;
		}

		this._animator.SetTrigger("appear");

		// The serialized button and text fields are replaced by the ones on the UI object, so
		// their inspector values are not used for non-emotion posts.
		acceptBtn = ui.acceptBtn;
		rejectBtn = ui.rejectBtn;
		content = ui.content;

		// Each label is read from the button's first child, so the text must sit at child index 0.
		Text acceptBtnText = acceptBtn.transform.GetChild(0).GetComponent<Text>();
		Text rejectBtnText = rejectBtn.transform.GetChild(0).GetComponent<Text>();
		acceptBtn.onClick.AddListener(() => {
			StartCoroutine(ShowDirectionAndEnd(DirectionType.YES));
		});
		rejectBtn.onClick.AddListener(() => {
			StartCoroutine(ShowDirectionAndEnd(DirectionType.NO));
		});

		acceptBtnText.text  = LocalizerUtility.Localized(Global.Default.UIStrings.COMMON.CMD_OK);
		rejectBtnText.text = LocalizerUtility.Localized(Global.Default.UIStrings.COMMON.CMD_CANCEL);			

		// Puts the sender's name, with NGUI symbols stripped, on the first line and the localized
		// question below it.
		content.text = string.Format("{0}\n{1}", Utility.RemoveNGUISymbols(_post.fromPlayerName), LocalizerUtility.Localized(Global.Default.UIStrings.POST.CONFESSION_QUESTION));

		StartCoroutine(UIAppearance());
	}

	IEnumerator UIAppearance()
	{
		// Waits half a second, fades the UI from alpha 0 to 1, and only then shows the buttons and
		// text.
		yield return new WaitForSeconds(0.5F);

		// UI appearance animation.
		CanvasGroup group = _ui.GetComponent<CanvasGroup>();

		group.alpha = 0;

		while (group.alpha < 1)
		{
			// Adds 10 per second, so the fade lasts about 0.1 s; at 60 fps that is roughly 0.167
			// per frame, or about 6 frames.
			group.alpha += 10 * Time.deltaTime;
			yield return null;
		}

		Utility.SetActive(acceptBtn, true);
		Utility.SetActive(rejectBtn, true);
		Utility.SetActive(content, true);
	}

	IEnumerator ShowDirectionAndEnd(DirectionType type)
	{
		// The button UI is removed before any animation plays.
		if (_ui != null)
		{
			Destroy(_ui.gameObject);
		}

		// direction animation.
		switch (type)
		{
		case DirectionType.IN:
			// play animtion.
			_animator.SetTrigger("in");
			yield return new WaitForSeconds(IN_PLAYTIME);

			_animator.SetTrigger("out");
			yield return new WaitForSeconds(1f);
			break;

		case DirectionType.YES:
			// Plays and sends only while canGetCoupleAccept is false, then sets it to true. Later
			// accepts skip the animation and packet but still request the post and close.
			if (!Scene_Lobby.Get().canGetCoupleAccept)
			{
				// play animtion.
				_animator.SetTrigger("yes");
				yield return new WaitForSeconds(YES_PLAYTIME);

				// send packet : answer to confession
				Packet.Type packetType = Packet.Type.ANSWER_CONFESSION;
				AnswerConfession requestToYesAnswerConfession = new AnswerConfession();
				requestToYesAnswerConfession.playerID = _post.fromPlayerID;
				requestToYesAnswerConfession.accept = true;
				ClientManager.SendPacket(packetType, requestToYesAnswerConfession);

				Scene_Lobby.Get().canGetCoupleAccept = true;
			}
			break;

		case DirectionType.NO:

			// play animtion.
			_animator.SetTrigger("no");
            // The NO path sends accept false with no flag check.
            yield return new WaitForSeconds(NO_PLAYTIME);

			// send packet : answer to confession
			Packet.Type packetType2 = Packet.Type.ANSWER_CONFESSION;
			AnswerConfession requestToNoAnswerConfession = new AnswerConfession();
			requestToNoAnswerConfession.playerID = _post.fromPlayerID;
            requestToNoAnswerConfession.accept = false;
			ClientManager.SendPacket(packetType2, requestToNoAnswerConfession);
			break;
		}

		// send packet : get post.
		RequestGetPost requestGetPost = new RequestGetPost();
		requestGetPost.postID = this._post.postID;
		ClientManager.SendPacket(Packet.Type.REQUEST_GET_POST, requestGetPost);

		// close
		Destroy(gameObject);
	}
}
