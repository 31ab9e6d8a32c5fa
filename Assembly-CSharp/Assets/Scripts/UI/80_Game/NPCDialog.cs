/*
 * Shows an NPC conversation popup with a speaker name, an optional picture and typewriter-style
 * text, and slides numbered choice cells in once the text has finished typing. Touches either skip
 * the typing, step through a locally scripted sequence or send an answer packet to the server, and
 * a picked choice sends its index instead. The flags isDialogWait, isSelection, _auto and
 * _isClientDialog together decide whether input is accepted. Scripted sequences set their state
 * before calling ShowDialog. They end by dispatching TUTORIAL_FINISHED and destroying the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using DG.Tweening;

using sylefen;

public class NPCDialog : PopupPanel
{
    private bool _auto = false;

    public UIPanel commonPanel;
    public UIPanel chattingPanel;
    public bool isDialogWait;

    public UILabel npcDialogName;  // Label of NPC dialog
    public UISprite npcNameBackground;
    public UILabel npcDialogContent;  // Label of NPC dialog
    public BoxCollider dialogCollider;
    public Selection_Cell [] npcDialogSelection;

    public UITexture dialogPicture;
    public GameObject blackPlane;

    public UIAnchor bottomAnchor;

	public bool isSelection = false;
	
	private string _clientDialogName;
	private string _clientDialogPrefix;
    private string _clientDialogImage;
	private int _clientDialogIdx;
	private int _clientDialogCount;
	
	private bool _isClientDialog = false;

    private string _image;
    List<string> assetNames = new List<string>();
	// ------------------------ New Dialog System ------------------------

	private float[] selectionPosX;

    // ---------------------------------------------------------------------------
	
    private bool _isBackBtnEnabled = false;

    public void Awake()
	{
        assetNames.Clear();
        // The loader receives this path pattern, and OnPIcturesAssetLoaded later fills it with
        // _image through String.Format.
        assetNames.Add(DialogPicturePath.Path);

        // Remembers each cell's resting x so ResetSelections can undo the horizontal slides made
        // by the in and out animations.
        if (selectionPosX == null)
        {
            selectionPosX = new float[npcDialogSelection.Length];
            for (int i = 0; i < selectionPosX.Length; ++i)
                selectionPosX[i] = npcDialogSelection[i].transform.localPosition.x;
        }
	}

    public override void OnEnable()
    {
        base.OnEnable();

        // Hides any choice cells left visible from an earlier conversation.
        ResetSelections();
    }

	// Show Dialog
    public void ShowDialog(string name, string image, string content, List<string> selections = null, int targetDataID = 0, bool auto = false )
	{
        _auto = auto;

        npcDialogName.text = LocalizerUtility.L(name).Replace(" ", "");

        gameObject.SetActive(true);
        isDialogWait = true;

        // No picture is loaded for an empty image name or for a scripted sequence.
        if (image != null && !image.Equals("") && !_isClientDialog) AssetBundleManager.get().LoadAssets(this, null, OnPIcturesAssetLoaded, assetNames);

        Utility.SetActive(commonPanel, false);
        Utility.SetActive(chattingPanel, false);

        _image = image;

        // The background grows with the name label, for example a 100-wide label gives 150 + 16 +
        // 100 = 266.
        npcNameBackground.width = 150 + 16 + npcDialogName.width;

        // Choices are only built once the typing utility reports completion, so they never overlap
        // text that is still typing.
        UITypeText.OnComplete onComplete = () =>
        {
            StartCoroutine(InitSelections(selections));
        };
        UITypeTextUtility.TypeText(npcDialogContent, LocalizerUtility.Localized(content), 0.05f, onComplete);
    }

    public void ShowDialogClient(string name, string prefix, int count, string image)
    {
        _isClientDialog = true;

        _clientDialogCount = count;
        _clientDialogName = name;
        _clientDialogPrefix = prefix;
		// Pages are numbered from 1 and their key is prefix plus index, so a prefix P with count 3
		// shows P1, P2 and P3.
		_clientDialogIdx = 1;
		_clientDialogImage = image;

        ShowDialog(_clientDialogName, _clientDialogImage, LocalizerUtility.Localized(_clientDialogPrefix + _clientDialogIdx), null);
        blackPlane.SetActive(true);
    }

    // ------------------------ New Dialog System ------------------------

    IEnumerator InitSelections(List<string> selections)
    {
        // Any non-null list, even an empty one, sets isSelection, which makes DialogTouch ignore
        // taps so the answer has to come through DialogSelect.
        isSelection = selections != null;

        if (selections != null)
        {
            ResetSelections();

            for (int i = 0; i < selections.Count; i++)
            {
                // Needs selections.Count to be no larger than npcDialogSelection.Length, otherwise
                // indexing throws.
                var cell = npcDialogSelection[i];
                cell.label.text = LocalizerUtility.Localized(selections[i]);

                StartCoroutine(ShowSelectionInAnim(cell));
                // Staggers the cells 0.2 seconds apart so they enter one after another.
                yield return new WaitForSeconds(0.2f);
            }
        }
    }

    IEnumerator ShowSelectionInAnim(Selection_Cell cell)
    {
        Vector3 targetPos = cell.transform.localPosition;
        UILabel label = cell.label;
        UISprite sprite = cell.icon;

        // Initial State
        label.color = Color.white;
        // The label is collapsed vertically and the icon shrunk to nothing, and both grow back
        // once the slide has finished.
        label.transform.localScale = new Vector3(1, 0, 1);
        sprite.transform.localScale = Vector3.zero;

        Utility.SetActive(cell, true);
        // Moves the cell 600 units left of where it stood, over 0.3 seconds.
        cell.transform.DOLocalMove(targetPos - new Vector3(600, 0, 0), 0.3f);

        yield return new WaitForSeconds(0.3f);

        label.transform.DOScaleY(1, 0.3f);
        sprite.transform.DOScale(1, 0.3f);
    }

    public void OnPIcturesAssetLoaded(bool success)
	{
        if (success)
        {
            dialogPicture.mainTexture = Utility.LoadResource(String.Format(DialogPicturePath.Path, _image), typeof(Texture2D), false) as Texture2D;
            dialogPicture.MakePixelPerfect();
            // Applied after MakePixelPerfect so the picture ends up 1.25 times its native size.
            dialogPicture.transform.localScale = new Vector3(1.25f, 1.25f, 1);
        }
		else
		{
			// A failed load leaves no picture rather than the previous speaker's.
			dialogPicture.mainTexture = null;
        }
    }

	public void HideDialog()
	{
        Utility.SetActive(commonPanel, true);
        Utility.SetActive(chattingPanel, true);

        gameObject.SetActive(false);
		ResetSelections();
        dialogPicture.mainTexture = null;

        // Runs after the texture reference is cleared, so the picture can be released.
        Resources.UnloadUnusedAssets();
    }
	
    public void DialogTouch()
    {
        // A tap during typing only finishes the text. The later checks drop the tap while a server
        // reply is awaited, while choices are shown, or in auto mode.
        if (UITypeTextUtility.IsSkippable(npcDialogContent))
        {
            UITypeTextUtility.SkipTypeText(npcDialogContent);
            return;
        }

        if (!isDialogWait)
        {
            return;
        }

		if( isSelection )
        {
            return;
		}

        if (_auto)
        {
            return;
        }
		
        if (_isClientDialog)
        {
            ShowNextClientDialog();
            return;
        }
		else
		{
			SendDialogAnswer();
		}
    }
	
    public void ShowNextClientDialog()
	{
        _clientDialogIdx++;

        // With a count of 3, the tap after the third page raises the index to 4 and ends the
        // sequence.
        if (_clientDialogIdx > _clientDialogCount)
        {
            Resources.UnloadUnusedAssets();
            GameManager.Get().dispatchEvent( new GameEvent(GameEventType.TUTORIAL_FINISHED, (UnitBase)null) );
            Destroy(gameObject);
			return;
		}

        ShowDialog(_clientDialogName, _clientDialogImage, LocalizerUtility.Localized(_clientDialogPrefix + _clientDialogIdx), null);
	}
 
    private void SendDialogAnswer( int selection = -1, bool close = true )
	{
        sylefen.Packet pkt = new sylefen.Packet();	
		pkt.type = sylefen.Packet.Type.CHR_DIALOG_ANSWER;

		sylefen.DialogAnswer msg = new sylefen.DialogAnswer();
		msg.answer = 1; // is_ok
		// -1 marks a plain acknowledgement with no choice made.
		msg.selection = selection;
        Utility.AppendValue(pkt, msg);

        ClientManager.SendPacket(pkt, true);

        // Blocks further taps and choices until ShowDialog or the out animation sets the flag
        // again.
        isDialogWait = false;
    }
    
    public void DialogSelect(int id)
	{
        if (isSelection)
        {
            if( !isDialogWait )
            {
                return;
            }

            // Ignores ids whose cell is not shown.
            if (!Utility.IsActive(npcDialogSelection[id]))
            {
                return;
            }

            // Taps are disabled during the exit animation, and ShowSelectionOutAnim re-enables
            // them after 0.5 seconds.
            dialogCollider.enabled = false;
            StartCoroutine(ShowSelectionOutAnim(id));
            // This clears isDialogWait, but the exit animation sets it back to true once it ends.
            SendDialogAnswer(id, false);
        }
	}
	
    IEnumerator ShowSelectionOutAnim(int index)
    {
        for (int i = 0; i < npcDialogSelection.Length; i++)
        {
            Selection_Cell cell = npcDialogSelection[i];

            if (i == index)
            {
                cell.label.color = new Color(0xFF, 0xE4, 0);
                continue;
            }

            if (Utility.IsActive(cell))
            {
                // The other visible cells slide 600 units right, reversing their entry slide.
                cell.transform.DOLocalMove(cell.transform.localPosition + new Vector3(600, 0, 0), 0.3f);
            }
        }

        yield return new WaitForSeconds(0.5f);

        // The chosen cell stays highlighted for 0.5 seconds and then leaves last.
        npcDialogSelection[index].transform.DOLocalMove(npcDialogSelection[index].transform.localPosition + new Vector3(600, 0, 0), 0.3f);

        dialogCollider.enabled = true;
        isDialogWait = true;
    }
    
    
    private void ResetSelections()
    {
        for( int i=0; i<npcDialogSelection.Length; ++i ) 
        {
            Selection_Cell cell = npcDialogSelection[i];

            // Only visible cells are moved back to their stored x and hidden.
            if (Utility.IsActive(cell))
            {
                Vector3 originalPos = cell.transform.localPosition;
                cell.transform.localPosition = new Vector3(selectionPosX[i], originalPos.y, originalPos.z);
                Utility.SetActive(cell, false);
            }
        }
    }

    public void SetAnchorOffsetTopOfAd()
    {
        // Raises the bottom anchor by 100 pixels.
        bottomAnchor.pixelOffset = new Vector2(0, 100);
    }

    public override bool OnBack()
    {
        // Back is ignored unless SetBackBtn(true) was called and the popup is open. When accepted,
        // it ends the dialog the same way a finished scripted sequence does.
        if (!_isBackBtnEnabled)
        {
            return false;
        }

        if (!_isOpen)
        {
            return false;
        }

        Resources.UnloadUnusedAssets();
        GameManager.Get().dispatchEvent(new GameEvent(GameEventType.TUTORIAL_FINISHED, null));
        Destroy(gameObject);

        return true;
    }

    public void SetBackBtn(bool enable)
    {
        _isBackBtnEnabled = enable;
    }
}
