/*
 * Plays a gift-box opening animation, then reveals ticket rewards one at a time. Show resets the
 * panel, loads four gift textures and runs CollectGift, which pops the gifts in, sends them into
 * the box and sets _readyToGiveGift. OnClickBox uses that flag once to start CheckGift, which
 * shakes, opens and lights the box before calling ShowTickets. ShowTickets takes the front entry
 * of _itemCounts and skips zero counts, and OnClickClose either shows the next entry or closes
 * once _isEnded is set. Close runs Clear, so the next Show starts with reset tweens and hidden
 * objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Panel_TicketBoxOpening : MonoBehaviour
{
    const string GIFT_TEXTURE_PREFIX = "Data/Sprites/AnnivTicket";
    const string GIFT_TEXTURE_POSTFIX = ".png";
    /// <summary>
    /// Each of _gifts, _giftTweenAlphas, _giftTweenScales and _giftTweenPositions is indexed from 0
    /// to GIFT_COUNT - 1, so each must hold at least four elements.
    /// </summary>
    const int GIFT_COUNT = 4;

    [SerializeField]
    UISprite _boxSprite = null;
    [SerializeField]
    TweenScale _boxScale = null;
    [SerializeField]
    TweenPosition _boxPosition = null;
    [SerializeField]
    TweenPosition _boxCoverSprite = null;
    [SerializeField]
    TweenScale _light = null;
    [SerializeField]
    Rotation360 _lightRotation = null;
    [SerializeField]
    TweenScale _gradation = null;

    [SerializeField]
    GameSprite _gift = null;
    [SerializeField]
    UILabel _giftLabel = null;
    [SerializeField]
    UITexture[] _gifts = null;
    [SerializeField]
    TweenAlpha[] _giftTweenAlphas = null;
    [SerializeField]
    TweenScale[] _giftTweenScales = null;
    [SerializeField]
    TweenPosition[] _giftTweenPositions = null;

    [SerializeField]
    GameObject _closeBtn = null;

    Vector3 _originBoxPosFor0 = new Vector3(0f, 70f, 0f);
    Vector3 _originBoxPosFor1 = new Vector3(0f, -50f, 0f);

    bool _readyToGiveGift = false;
    bool _isEnded = false;

    List<int> _itemCounts = null;

    /// <summary>
    /// ShowTickets picks an entry with ticketIDs.Length - _itemCounts.Count, so the count list must
    /// hold at most three entries, in the same order as these IDs.
    /// </summary>
    int[] ticketIDs = new int[] { 341, 342, 343 };

    public void Show(List<int> itemCounts)
    {
        Clear();
        // The caller's list is kept by reference and emptied by ShowTickets through RemoveAt.
        _itemCounts = itemCounts;
        GetGiftTextures();
        gameObject.SetActive(true);

        StartCoroutine(CollectGift());
    }

    IEnumerator CollectGift()
    {
        _boxSprite.spriteName = "Anniv/GfBox_Big_Close";
        _boxSprite.transform.localPosition = _originBoxPosFor0;
        _boxPosition.from = _originBoxPosFor0;
        _boxPosition.to = _originBoxPosFor0;
        _boxSprite.MakePixelPerfect();

        yield return new WaitForSeconds(0.6f);

        // Each gift fades in and grows to 1.2 over 0.15s, and the next loop shrinks it back to 1,
        // giving a pop.
        for (int i = 0; i < GIFT_COUNT; i++)
        {
            Utility.SetActive(_gifts[i], true);

            TweenScale tsc = _giftTweenScales[i];
            tsc.from = Vector3.one;
            tsc.to = new Vector3(1.2f, 1.2f);
            tsc.duration = 0.15f;
            tsc.ResetToBeginning();

            TweenAlpha tal = _giftTweenAlphas[i];
            tal.from = 0f;
            tal.to = 1f;
            tal.duration = 0.15f;
            tal.ResetToBeginning();

            tal.PlayForward();
            tsc.PlayForward();
        }

        yield return new WaitForSeconds(0.15f);

        for (int i = 0; i < GIFT_COUNT; i++)
        {
            TweenScale tsc = _giftTweenScales[i];
            tsc.from = new Vector3(1.2f, 1.2f);
            tsc.to = Vector3.one;
            tsc.duration = 0.15f;
            tsc.ResetToBeginning();
            tsc.PlayForward();
        }

        yield return new WaitForSeconds(1f);

        // Gifts fly in 0.1s apart. The flag is set as soon as the last tween starts, so the box
        // can be clicked while it is still moving.
        MoveGiftToBox(3);
        yield return new WaitForSeconds(0.1f);

        MoveGiftToBox(0);
        yield return new WaitForSeconds(0.1f);

        MoveGiftToBox(2);
        yield return new WaitForSeconds(0.1f);

        MoveGiftToBox(1);
        _readyToGiveGift = true;
    }

    IEnumerator CheckGift()
    {
        AudioController.Play("gift_shake");

        yield return new WaitForSeconds(0.6f);
        _boxSprite.spriteName = "Anniv/GfBox_Big_Close";

        yield return new WaitForSeconds(0.2f);
        _boxSprite.spriteName = "Anniv/GfBox_Big_Open";

        _boxCoverSprite.from = new Vector3(0, 70f);
        _boxCoverSprite.to = new Vector3(0, 500f);
        _boxCoverSprite.duration = 0.2f;

        _boxCoverSprite.ResetToBeginning();
        _boxCoverSprite.PlayForward();

        // The cover is shown after its tween starts and hidden 0.2s later, once it has reached y =
        // 500.
        Utility.SetActive(_boxCoverSprite, true);

        yield return new WaitForSeconds(0.2f);
        Utility.SetActive(_boxCoverSprite, false);

        Utility.SetActive(_light, true);
        _light.from = Vector3.zero;
        _light.to = Vector3.one;
        _light.duration = 0.2f;

        _light.ResetToBeginning();
        _light.PlayForward();

        yield return new WaitForSeconds(0.2f);

        _lightRotation.duration = 2.5f;
        _lightRotation.ResetToBeginning();
        _lightRotation.PlayForward();

        _boxSprite.spriteName = "Anniv/GfBox_Big_Normal";
        Utility.SetActive(_gradation, true);
        _gradation.from = new Vector3(1f, 0f, 0f);
        _gradation.to = Vector3.one;
        _gradation.duration = 0.2f;
        _gradation.ResetToBeginning();
        _gradation.PlayForward();

        ShowTickets();
    }

    void ShowTickets()
    {
        // An empty list closes the panel; the zero-count skip below ends here if every remaining
        // count is zero.
        if (_itemCounts.Count == 0)
        {
            Close();
            return;
        }

        int count = _itemCounts[0];
        // Example: with counts {2, 0, 1}, the first call uses index 3 - 3 = 0 (ID 341) and shows
        // "X 2/4". The next call reaches 3 - 2 = 1 with count 0 and skips to index 2 with count 1,
        // which sets _isEnded.
        int ticketType = ticketIDs.Length - _itemCounts.Count;
        ResourceItem ri = ResourceManager.get().getItemByID(ticketIDs[ticketType]);

        // The entry is removed before any recursion, so each call moves one step down the list.
        _itemCounts.RemoveAt(0);

        if (_itemCounts.Count == 0)
        {
            _isEnded = true;
        }

        if (count == 0)
        {
            ShowTickets();
            return;
        }

        _gift.resourceSprite = ri.sprite;
        Utility.SetActive(_gift, true);
        _gift.actionName = "idle";

        _gift.Play(-1);
        _gift.SetFixedScale(true, new Vector2(1.5f, 1.5f));
        Utility.SetActive(_giftLabel, true);

        // The denominator is always 4, whatever the count.
        _giftLabel.text = ri.name + " X " + count + "/4";

        // The close button appears only once a ticket is shown; its handler moves on to the next
        // ticket or closes.
        _closeBtn.SetActive(true);
    }

    /// <summary>
    /// Only the target of the position tween is set, so each gift starts from the from value
    /// already set on its tween. The 0.5s fade outlasts the 0.3s move.
    /// </summary>
    void MoveGiftToBox(int index)
    {
        TweenPosition tps = _giftTweenPositions[index];
        tps.enabled = true;
        tps.duration = 0.3f;
        tps.to = _originBoxPosFor0;

        TweenAlpha tal = _giftTweenAlphas[index];
        tal.from = 1f;
        tal.to = 0f;
        tal.duration = 0.5f;


        tps.ResetToBeginning();
        tal.ResetToBeginning();

        tps.PlayForward();
        tal.PlayForward();
    }

    void GetGiftTextures()
    {
        for (int i = 0; i < GIFT_COUNT; i++)
        {
            // For example, index 2 loads "Data/Sprites/AnnivTicket2.png".
            _gifts[i].mainTexture = Utility.LoadResource(GIFT_TEXTURE_PREFIX + i + GIFT_TEXTURE_POSTFIX, typeof(Texture2D), true) as Texture2D;
            _gifts[i].MakePixelPerfect();
        }
    }

    void Clear()
    {
        _closeBtn.SetActive(false);
        Utility.SetActive(_gift, false);
        _boxScale.ResetToBeginning();

        for (int i = 0; i < GIFT_COUNT; i++)
        {
            Utility.SetActive(_gifts[i], false);

            TweenAlpha tal = _giftTweenAlphas[i];
            tal.ResetToBeginning();

            TweenScale tsc = _giftTweenScales[i];
            tsc.ResetToBeginning();

            TweenPosition tps = _giftTweenPositions[i];
            tps.ResetToBeginning();
        }

        _boxPosition.ResetToBeginning();

        Utility.SetActive(_light, false);
        Utility.SetActive(_gradation, false);
        Utility.SetActive(_giftLabel, false);
        _readyToGiveGift = false;
        _isEnded = false;
    }

    void Close()
    {
        Clear();
        this.gameObject.SetActive(false);
    }

    public void OnClickBox()
    {
        // The flag is cleared before the coroutine starts, so repeated clicks cannot start a
        // second CheckGift.
        if (_readyToGiveGift)
        {
            _readyToGiveGift = false;
            StartCoroutine(CheckGift());
        }
    }

    public void OnClickClose()
    {
        // _isEnded is set when the last entry was consumed, so this click closes instead of
        // calling ShowTickets on an empty list.
        if (_isEnded)
        {
            Close();
            return;
        }

        ShowTickets();
    }
}
