/*
 * Reward popup that plays a timed opening animation and then reveals items one at a time from two
 * parallel lists of item IDs and day counts. ShowItems loads the pack image and stores the lists,
 * and the ShowOpening coroutine runs the white flash and image tweens. At the end of the coroutine
 * the panel swaps from the opening view to the opened view and shows the first item. Each OnClose
 * or back press shows the next item, and the panel hides itself once either list is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using sylefen;

public class Panel_Awesomepack : PopupPanel 
{
    [SerializeField]
    private UISprite _white;

    [SerializeField]
    private UITexture _awesompackImage;

    [SerializeField]
    private GameSprite _item;

    [SerializeField]
    private UILabel _itemInfo;

    [SerializeField]
    private GameObject _opening;
    [SerializeField]
    private GameObject _opened;

    TweenAlpha _whiteTweenAlpha;
    TweenScale _imageTweenScale;
    TweenPosition _imageTweenPosition;

    /// <summary>
    /// These are the caller's own list objects, not copies, so each item shown is removed from the
    /// lists that were passed in.
    /// </summary>
    List<int> _items;
    List<int> _dayCounts;

    private ResourceItem _curItem;
    private int _curDayCount;

    /// <summary>
    /// Caches the tween components that ShowOpening drives, so they must be on the white sprite and
    /// the pack image before this runs.
    /// </summary>
    void Awake()
    {
        _whiteTweenAlpha = _white.GetComponent<TweenAlpha>();
        _imageTweenScale = _awesompackImage.GetComponent<TweenScale>();
        _imageTweenPosition = _awesompackImage.GetComponent<TweenPosition>();
    }

    /// <summary>
    /// The image is loaded from the Texture/ resource folder by file name, and MakePixelPerfect
    /// resizes the widget to the texture.
    /// </summary>
    public void ShowItems(List<int> items, List<int> dayCounts, string awesomepackImage = "awesome.png")
    {
        _awesompackImage.mainTexture = Utility.LoadResource(string.Format("Texture/{0}", awesomepackImage), typeof(Texture2D), true) as Texture2D;
        _awesompackImage.MakePixelPerfect();

        _items = items;
        _dayCounts = dayCounts;

        ShowItemInner();
    }

    void ShowItemInner()
    {
        Utility.SetActive(this, true);

        _opening.SetActive(true);
        _opened.SetActive(false);

        StartCoroutine(ShowOpening());
    }

    /// <summary>
    /// Timeline: 0.5s white fade-in, then 0.5s of image scaling, then a fade-out is set up, and
    /// after 1s more the item is shown, about 2s in all.
    /// </summary>
    IEnumerator ShowOpening()
    {
        _awesompackImage.transform.localPosition = new Vector3(1.5f, 1.5f);
        _white.color = new Color(1f, 1f, 1f, 0f);
        _whiteTweenAlpha.to = 1f;
        _whiteTweenAlpha.duration = 0.5f;

        _whiteTweenAlpha.ResetToBeginning();
        _imageTweenPosition.ResetToBeginning();
        _whiteTweenAlpha.PlayForward();

        yield return new WaitForSeconds(0.5f);

        _imageTweenScale.ResetToBeginning();
        _imageTweenScale.PlayForward();

        yield return new WaitForSeconds(0.5f);

        _whiteTweenAlpha.from = 1f;
        _whiteTweenAlpha.to = 0f;
        _whiteTweenAlpha.duration = 1.5f;
        _whiteTweenAlpha.ResetToBeginning();
        _whiteTweenAlpha.PlayForward();
        Utility.SetActive(_whiteTweenAlpha, false);

        yield return new WaitForSeconds(1f);

        _awesompackImage.transform.localPosition = new Vector3(0f, 0f, 1f);
        _imageTweenPosition.PlayForward();
        _opened.SetActive(true);
        _opening.SetActive(false);
        ShowItem();
    }

    /// <summary>
    /// Items are consumed from the front of both lists together, so with 3 IDs and 2 day counts the
    /// third ID is never shown and the panel closes on the third call.
    /// </summary>
    void ShowItem()
    {
        if (_items.Count <= 0 || _dayCounts.Count <= 0)
        {
            Utility.SetActive(this, false);
            return;
        }

        int itemID = _items[0];

        _curItem = ResourceManager.get().getItemByID(itemID);
        _items.RemoveAt(0);

        _curDayCount = _dayCounts[0];
        _dayCounts.RemoveAt(0);

        // When the ID has no item entry, it is still removed from the list and the labels keep the
        // previous item's text.
        if (_curItem != null)
        {
            ResourceUnit u = ResourceManager.get().getUnitByID(_curItem.unitID);

            _item.resourceSprite = u.sprite;
            _item.actionName = "Play";

            _item.Play(-1);

            _item.MakePixelPerfect();

            // Human skins are drawn at twice the scale of other items.
            _item.transform.localScale = (int)_curItem.type == ResourceItem.Type.HUMAN_SKIN ? Vector3.one * 2 : Vector3.one;

            // Day counts of 3650 or more use the format without a count; for example, 30 gives
            // get_item_day filled with the name, 30 and the localized "day".
            if (u.id == 6015 || u.id == 6016)
                _itemInfo.text = string.Format("get_pegasus", _curItem.name);
            else if (_curDayCount < 3650)
                _itemInfo.text = string.Format("get_item_day", _curItem.name, _curDayCount, LocalizerUtility.Localized("day"));
            else
                _itemInfo.text = string.Format("get_item", _curItem.name, LocalizerUtility.Localized("day"));
        }
    }

    /// <summary>
    /// Advances to the next item, or hides the panel once the lists are empty.
    /// </summary>
    public void OnClose()
    {
        ShowItem();
    }
    /// <summary>
    /// Returns true when the panel is not open; otherwise it advances like OnClose and returns
    /// false.
    /// </summary>
    public override bool OnBack()
    {
        if (!isOpen)
            return true;

        OnClose();
        return false;
    }
}
