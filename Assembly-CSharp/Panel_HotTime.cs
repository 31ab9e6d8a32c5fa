/*
 * Popup that shows the active hot-time bonuses from the login result. Show fills in the comment
 * and event texture. It shows the gold and exp cells only when their ratio is above 1, then sizes
 * the background and places the cells and close button for one or two cells before activating the
 * panel. OnClose and OnBack hide it.
 */
using UnityEngine;

public class Panel_HotTime : PopupPanel
{
    [SerializeField]
    private UILabel _comment;

    [SerializeField]
    private UITexture _eventTexture;

    [SerializeField]
    private UISprite _background;

    [SerializeField]
    private GameObject _expCell;
    [SerializeField]
    private UILabel _expLabel;
    [SerializeField]
    private GameObject _goldCell;
    [SerializeField]
    private UILabel _goldLabel;

    [SerializeField]
    private GameObject _closeBtn;

    public void Show()
    {
        var lr = GameManager.Get().loginResult;
        float goldRatio = lr.hottimeGoldRatio;
        float expRatio = lr.hottimeEXPRatio;
        _comment.text = lr.hottimeComment;

        _eventTexture.mainTexture = (Utility.LoadResource(Global.GlobalUtility.GlobalAssetFullName(Global.Default.Global.TEXTURE_HOT_TIME_COMBINE), typeof(Texture2D), true) as Texture2D);

        int activeCount = 0;
        if (goldRatio > 1f)
        {
            ++activeCount;
            _goldCell.SetActive(true);
            // The ratio is multiplied by 100 for the localized format, so a ratio of 1.5 is passed
            // as 150.
            _goldLabel.text = string.Format(LocalizerUtility.Localized(Global.Default.UIStrings.SCENE.LOBBY.TEXT_HOTHIME_GOLDBONUS), goldRatio *100);
        }
        else
        {
            _goldCell.SetActive(false);
        }

        if (expRatio > 1f)
        {
            ++activeCount;
            _expCell.SetActive(true);
            _expLabel.text = string.Format(LocalizerUtility.Localized(Global.Default.UIStrings.SCENE.LOBBY.TEXT_HOTHIME_EXPBONUS), expRatio * 100);
        }
        else
        {
            _expCell.SetActive(false);
        }

        // With no bonus the method returns before activating, so the panel's visibility is left
        // unchanged.
        if (activeCount == 0)
        {//Neither
            return;
        }

        if (activeCount == 1)
        {//One
            _background.SetDimensions(384, 362);
            Transform expTr = _expCell.transform;
            Transform goldTr = _goldCell.transform;

            // Both cells are moved to the centre; only the active one is visible.
            Vector3 pos = Vector3.zero;

            expTr.localPosition = pos;
            goldTr.localPosition = pos;

            _closeBtn.transform.localPosition = new Vector3(210f, 140);
        }
        else if (activeCount == 2)
        {//Double
            // Wider background with exp at -120 and gold at +120; the close button moves right to
            // match.
            _background.SetDimensions(524, 362);
            _expCell.transform.localPosition = new Vector3(-120, 0, 0);
            _closeBtn.transform.localPosition = new Vector3(290f, 140);
            _goldCell.transform.localPosition = new Vector3(120f, 0, 0);
        }

        Utility.SetActive(this, true);
    }

    public void OnClose()
    {
        Utility.SetActive(this, false);
    }

    /// <summary>
    /// Returns true only when it closed an open panel.
    /// </summary>
    public override bool OnBack()
    {
        if (isOpen)
        {
            OnClose();
            return true;
        }

        return false;

    }

}
