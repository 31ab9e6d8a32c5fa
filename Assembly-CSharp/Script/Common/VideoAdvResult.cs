/*
 * Plays a reward-box reveal for one post. Show resets the panel, reads the box type from the post,
 * loads gift textures, activates the object and starts CollectGift. CollectGift places the closed
 * box, animates the gifts into it for the video type, and then sets _readyToGiveGift. OnClickBox
 * accepts one click only after that flag and starts CheckGift. CheckGift drops, opens and shakes
 * the box, reveals the light and the reward sprite, and writes localized reward text from the
 * post. It then sets _isEnded, which is what lets OnClickClose clear and hide the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using sylefen;

public class VideoAdvResult : MonoBehaviour
{
    private const string GIFT_TEXTURE_PREFIX = "Data/Sprites/VideoAdvGift/gift_item_0";
    private const string GIFT_TEXTURE_POSTFIX = ".png";
    private const string MINI_AWSOMEPACK_PREFIX = "Data/Sprites/VideoAdvGift/mini_awesomepack_0";

    /// <summary>
    /// Values are bit flags (1, 2 and 8) cast directly from the post's type. A value matching no
    /// member gets zero gifts from GetGiftCount and a null box name from GetBoxSpriteName.
    /// </summary>
    public enum Type
    {
        VIDEO_ADV = 1 << 0,
        MINI_AWESOMEPACK = 1 << 1,
        WING_BOX = 1 << 3,
    }

    [SerializeField]
    private UISprite _boxSprite;
    [SerializeField]
    private UISprite _boxCoverSprite;
    [SerializeField]
    private TweenScale _boxScale;
    [SerializeField]
    private TweenPosition _boxPosition;
    [SerializeField]
    private TweenPosition _boxCoverPosition;
    [SerializeField]
    private TweenScale _light;
    [SerializeField]
    private Rotation360 _lightRotation;
    [SerializeField]
    private TweenScale _gradation;
    [SerializeField]
    private GameSprite _gift;
    [SerializeField]
    private UISprite _mineral;
    [SerializeField]
    private UISprite _gas;
    [SerializeField]
    private UILabel _giftName;
    [SerializeField]
    private UITexture[] _gifts;
    [SerializeField]
    private TweenAlpha[] _giftTweenAlphas;
    [SerializeField]
    private TweenScale[] _giftTweenScales;
    [SerializeField]
    private TweenPosition[] _giftTweenPositions;
    [SerializeField]
    private GameObject _closeBtn;

    private TPost _post;
    private Type _type;
    private bool _readyToGiveGift;
    private bool _isEnded;
    /// <summary>
    /// Rest position of the box for every type except MINI_AWESOMEPACK. It is also where video
    /// gifts fly to in MoveGiftToBox.
    /// </summary>
    private Vector3 _originBoxPosFor0 = new Vector3(0, 70f, 0);
    /// <summary>
    /// Rest position of the box for MINI_AWESOMEPACK, set lower than the other types.
    /// </summary>
    private Vector3 _originBoxPosFor1 = new Vector3(0, -50f, 0);

    /// <summary>
    /// Sets how many entries of _gifts and the three parallel tween arrays the collect animation
    /// touches. Only VIDEO_ADV uses any, so those arrays need at least 8 entries.
    /// </summary>
    private int GetGiftCount()
    {
        switch (_type) {
            case Type.VIDEO_ADV:
                return 8;

            case Type.WING_BOX:
                return 0;

            case Type.MINI_AWESOMEPACK:
                return 0;
        }

        return 0;
    }

    /// <summary>
    /// Base name combined with suffixes such as "_close", "_close_2", "_open", "_open_off" and
    /// "_open_b" to pick each stage of the box sprite.
    /// </summary>
    private string GetBoxSpriteName(Type type)
    {
        switch (type) {
            case Type.VIDEO_ADV:
                return "new_box_0";

            case Type.WING_BOX:
                return "wing_box";

            case Type.MINI_AWESOMEPACK:
                return "mini_awesomepack";
        }

        return null;
    }

    /// <summary>
    /// _post is assigned after StartCoroutine, and the coroutine runs up to its first yield before
    /// Show returns. This is harmless because CollectGift never reads _post; CheckGift reads it
    /// much later.
    /// </summary>
    public void Show(TPost post)
    {
        Clear();

        _type = (Type)post.type;
        GetGiftTextures();

        gameObject.SetActive(true);

        StartCoroutine(CollectGift());

        _post = post;
    }

    private IEnumerator CollectGift()
    {
        // Starts from the closed box sprite. MakePixelPerfect resizes the widget to that sprite's
        // native size.
        _boxSprite.spriteName = string.Format("{0}_close", GetBoxSpriteName(_type));
        _boxSprite.MakePixelPerfect();

        // Setting from and to to the same point keeps the box where it was placed, even if
        // _boxPosition is reset or sampled before CheckGift reconfigures it.
        if (_type == Type.MINI_AWESOMEPACK) {
            _boxSprite.transform.localPosition = _originBoxPosFor1;
            _boxPosition.from = _originBoxPosFor1;
            _boxPosition.to = _originBoxPosFor1;
        } else {
            _boxSprite.transform.localPosition = _originBoxPosFor0;
            _boxPosition.from = _originBoxPosFor0;
            _boxPosition.to = _originBoxPosFor0;
        }
        yield return new WaitForSeconds(1f);

        // animation of collecting gift
        for (var i = 0; i < GetGiftCount(); ++i) {
            Utility.SetActive(_gifts[i], true);

            var tweenAlpha = _giftTweenAlphas[i];
            tweenAlpha.from = 0f;
            tweenAlpha.to = 1f;
            tweenAlpha.duration = 0.15f;

            var tweenScale = _giftTweenScales[i];
            tweenScale.from = Vector3.one;
            tweenScale.to = new Vector3(1.2f, 1.2f);
            tweenScale.duration = 0.15f;

            tweenAlpha.ResetToBeginning();
            tweenScale.ResetToBeginning();
            tweenAlpha.PlayForward();
            tweenScale.PlayForward();
        }
        yield return new WaitForSeconds(0.15f);

        for (var i = 0; i < GetGiftCount(); ++i) {
            var tweenScale = _giftTweenScales[i];
            tweenScale.from = new Vector3(1.2f, 1.2f);
            tweenScale.to = Vector3.one;
            tweenScale.duration = 0.15f;
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();
        }

        // Gifts 0 and 1 leave together, then gifts 3, 6, 2, 5, 4 and 7 follow at 0.1 s steps, with
        // a 0.05 s step before 7. The waits add up to 1 + 0.15 + 0.6 + 0.4 + 0.05 = 2.2 s. Each
        // flight lasts 0.5 s, so the box becomes clickable while the last gifts are still moving.
        if (_type == Type.VIDEO_ADV) {
            MoveGiftToBox(0);
            MoveGiftToBox(1);
            yield return new WaitForSeconds(0.6f);

            MoveGiftToBox(3);
            yield return new WaitForSeconds(0.1f);

            MoveGiftToBox(6);
            yield return new WaitForSeconds(0.1f);

            MoveGiftToBox(2);
            yield return new WaitForSeconds(0.1f);

            MoveGiftToBox(5);
            yield return new WaitForSeconds(0.1f);

            MoveGiftToBox(4);
            yield return new WaitForSeconds(0.05f);

            MoveGiftToBox(7);
        }

        // Opens the gate checked by OnClickBox. Until this line, clicks on the box are ignored.
        _readyToGiveGift = true;
    }

    private IEnumerator CheckGift()
    {
        AudioController.Play("item_box_click");

        // The box drops from y=150 to 0 over 0.18 s, replacing the equal from/to values set in
        // CollectGift.
        _boxPosition.from = new Vector3(0, 150f);
        _boxPosition.to = new Vector3(0, 0);
        _boxPosition.duration = 0.18f;
        _boxPosition.ResetToBeginning();
        _boxPosition.PlayForward();
        yield return new WaitForSeconds(0.2f);

        _boxSprite.spriteName = string.Format("{0}_close_2", GetBoxSpriteName(_type));
        yield return new WaitForSeconds(0.2f);

        _boxSprite.spriteName = string.Format("{0}_open", GetBoxSpriteName(_type));

        // Only the mini pack has a separate cover. It flies up from y=70 to 500 over 0.2 s, is
        // then hidden, and the box switches to its "_open_off" sprite.
        if (_type == Type.MINI_AWESOMEPACK) {
            _boxCoverSprite.spriteName = string.Format("{0}_open", GetBoxSpriteName(_type));

            Utility.SetActive(_boxCoverPosition, true);
            _boxCoverPosition.from = new Vector3(0, 70f);
            _boxCoverPosition.to = new Vector3(0, 500f);
            _boxCoverPosition.duration = 0.2f;
            _boxCoverPosition.ResetToBeginning();
            _boxCoverPosition.PlayForward();
            yield return new WaitForSeconds(0.2f);

            Utility.SetActive(_boxCoverPosition, false);
            _boxSprite.spriteName = string.Format("{0}_open_off", GetBoxSpriteName(_type));
        }

        // animation of giving gift
        _boxSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -7));
        yield return new WaitForSeconds(0.08f);

        _boxSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 14f));
        yield return new WaitForSeconds(0.08f);

        _boxSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -7));
        yield return new WaitForSeconds(0.08f);

        _boxSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 14f));
        yield return new WaitForSeconds(0.08f);

        _boxSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -7));
        yield return new WaitForSeconds(0.08f);

        _boxSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 14f));
        yield return new WaitForSeconds(0.08f);

        _boxSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        yield return new WaitForSeconds(0.08f);

        _boxSprite.spriteName = string.Format("{0}_close_2", GetBoxSpriteName(_type));
        _boxSprite.MakePixelPerfect();

        // A squash-and-stretch on the mini pack, from 1.1 to (1, 0.9), a hold at 1.1, then back to
        // 1. After it the box shows its "_open_b" sprite.
        if (_type == Type.MINI_AWESOMEPACK) {
            _boxScale.from = new Vector3(1.1f, 1.1f);
            _boxScale.to = new Vector3(1, 0.9f);
            _boxScale.duration = 0.12f;
            _boxScale.ResetToBeginning();
            _boxScale.PlayForward();
            yield return new WaitForSeconds(0.12f);

            _boxScale.from = new Vector3(1.1f, 1.1f);
            _boxScale.to = new Vector3(1.1f, 1.1f);
            _boxScale.duration = 0.09f;
            _boxScale.ResetToBeginning();
            _boxScale.PlayForward();
            yield return new WaitForSeconds(0.09f);

            _boxScale.from = new Vector3(1, 0.9f);
            _boxScale.to = new Vector3(1, 1);
            _boxScale.duration = 0.09f;
            _boxScale.ResetToBeginning();
            _boxScale.PlayForward();
            yield return new WaitForSeconds(0.15f);

            _boxSprite.spriteName = string.Format("{0}_open_b", GetBoxSpriteName(_type));
            _boxSprite.MakePixelPerfect();
        }
        yield return new WaitForSeconds(1.5f);

        _lightRotation.duration = 2.5f;

        // The gradation grows vertically from a height of 0 to full over 0.2 s. It is not used for
        // MINI_AWESOMEPACK.
        if (_type == Type.VIDEO_ADV || _type == Type.WING_BOX) {
            Utility.SetActive(_gradation, true);
            _gradation.from = new Vector3(1f, 0f);
            _gradation.to = Vector3.one;
            _gradation.duration = 0.2f;
            _gradation.ResetToBeginning();
            _gradation.PlayForward();
        }

        Utility.SetActive(_light, true);
        _light.from = Vector3.zero;
        _light.to = Vector3.one;
        _light.duration = 0.2f;
        _light.ResetToBeginning();
        _light.PlayForward();

        _lightRotation.ResetToBeginning();
        _lightRotation.PlayForward();

        var sb = new System.Text.StringBuilder();

        // With no post, the label text stays empty but is still shown.
        if (_post != null) {
            ResourceBase resourceBase = null;

            // Item-type boxes look the reward up as an item and WING_BOX looks it up as a unit,
            // both by _post.itemID. If the lookup returns null, the sprite stays hidden and only
            // gold, cash and the STR_GET suffix are written.
            if (_type == Type.VIDEO_ADV || _type == Type.MINI_AWESOMEPACK) {
                resourceBase = ResourceManager.get().getItemByID(_post.itemID);
            } else if (_type == Type.WING_BOX) {
                resourceBase = ResourceManager.get().getUnitByID(_post.itemID);
            }

            if (resourceBase != null) {
                Utility.SetActive(_gift, true);
                _gift.actionName = "stand_00";

                if (resourceBase is ResourceItem) {
                    _gift.resourceSprite = (resourceBase as ResourceItem).sprite;
                } else if (resourceBase is ResourceUnit) {
                    _gift.resourceSprite = (resourceBase as ResourceUnit).sprite;
                }

                _gift.SetFixedScale(true, new Vector2(1.5f, 1.5f));
                _gift.Play(-1);

                sb.Append(resourceBase.name);
            }

            // Gold and cash each add a localized prefix, the amount and a localized blank, and
            // switch on their icon only when the amount is above zero.
            if (_post.gold > 0) {
                Utility.SetActive(_mineral, true);
                sb.Append(LocalizerUtility.Localized("STR_NPK"));
                sb.Append(_post.gold.ToString());
                sb.Append(LocalizerUtility.Localized("STR_BLANK"));
            }

            if (_post.cash > 0) {
                Utility.SetActive(_gas, true);
                sb.Append(LocalizerUtility.Localized("STR_NPK"));
                sb.Append(_post.cash.ToString());
                sb.Append(LocalizerUtility.Localized("STR_BLANK"));
            }

            // Example: a found resource with gold 100, cash 0 and itemCount 1 gives the name, then
            // the STR_NPK text, "100" and the STR_BLANK text, then the BTN_X text, "1", the
            // STR_COUNT text and the BTN_GET text.
            if (resourceBase != null) {
                sb.Append(LocalizerUtility.Localized("BTN_X"));
                sb.Append(_post.itemCount.ToString());
                sb.Append(LocalizerUtility.Localized("STR_COUNT"));
                sb.Append(LocalizerUtility.Localized("BTN_GET"));
            } else {
                sb.Append(LocalizerUtility.Localized("STR_GET"));
            }
        }

        _giftName.text = sb.ToString();
        Utility.SetActive(_giftName, true);
        yield return new WaitForSeconds(0.6f);

        // Set 0.6 s after the text appears. Only then does OnClickClose respond, and the close
        // button shows at the same time.
        _isEnded = true;

        _closeBtn.SetActive(true);
    }

    /// <summary>
    /// Only `to` is set. The starting point comes from the tween's own `from`, and for WING_BOX
    /// `to` also stays as configured. The fade from 1 to 0 lasts the same 0.5 s as the flight, so
    /// each gift vanishes as it arrives.
    /// </summary>
    private void MoveGiftToBox(int index)
    {
        var tweenPosition = _giftTweenPositions[index];
        tweenPosition.enabled = true;
        tweenPosition.duration = 0.5f;
        if (_type == Type.VIDEO_ADV) {
            tweenPosition.to = _originBoxPosFor0;
        } else if (_type == Type.MINI_AWESOMEPACK) {
            tweenPosition.to = _originBoxPosFor1;
        }
        tweenPosition.ResetToBeginning();

        var tweenAlpha = _giftTweenAlphas[index];
        tweenAlpha.from = 1;
        tweenAlpha.to = 0.0f;
        tweenAlpha.duration = 0.5f;

        tweenAlpha.ResetToBeginning();

        tweenPosition.PlayForward();
        tweenAlpha.PlayForward();
    }

    /// <summary>
    /// For VIDEO_ADV the path is the prefix, then "0", then the 1-based index, then ".png". For i =
    /// 0 this gives ".../gift_item_001.png", and for i = 7 it gives ".../gift_item_008.png".
    /// </summary>
    private void GetGiftTextures()
    {
        for (var i = 0; i < GetGiftCount(); ++i) {
            switch (_type) {
                case Type.VIDEO_ADV: {
                        _gifts[i].mainTexture = Utility.LoadResource(GIFT_TEXTURE_PREFIX + "0" + (i + 1) + GIFT_TEXTURE_POSTFIX, typeof(Texture2D), true) as Texture2D;
                        break;
                    }
 
                case Type.MINI_AWESOMEPACK: {
                        _gifts[i].mainTexture = Utility.LoadResource(MINI_AWSOMEPACK_PREFIX + "0" + (i + 1) + GIFT_TEXTURE_POSTFIX, typeof(Texture2D), true) as Texture2D;
                        break;
                    }
            }
            _gifts[i].MakePixelPerfect();
        }
    }

    /// <summary>
    /// Rewinds every gift tween across the full length of _gifts, not just the gift count. The
    /// alpha, scale and position arrays therefore need at least _gifts.Length entries. Clearing
    /// both flags blocks box and close clicks until the new run sets them again.
    /// </summary>
    private void Clear()
    {
        _post = null;
        _readyToGiveGift = false;
        _isEnded = false;

        for (var i = 0; i < _gifts.Length; ++i) {
            Utility.SetActive(_gifts[i], false);
        }

        for (var i = 0; i < _gifts.Length; ++i) {
            var tweenAlpha = _giftTweenAlphas[i];
            tweenAlpha.ResetToBeginning();

            var tweenScale = _giftTweenScales[i];
            tweenScale.ResetToBeginning();

            var tweenPosition = _giftTweenPositions[i];
            tweenPosition.ResetToBeginning();
        }

        _boxScale.ResetToBeginning();
        _boxPosition.ResetToBeginning();

        _closeBtn.SetActive(false);

        Utility.SetActive(_mineral, false);
        Utility.SetActive(_gas, false);

        Utility.SetActive(_light, false);
        Utility.SetActive(_gradation, false);

        Utility.SetActive(_gift, false);
        Utility.SetActive(_giftName, false);
    }

    private void Close()
    {
        Clear();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The flag is cleared before the coroutine starts, so repeated clicks cannot run a second
    /// CheckGift in parallel.
    /// </summary>
    public void OnClickBox()
    {
        if (!_readyToGiveGift) {
            return;
        }
        _readyToGiveGift = false;
        StartCoroutine(CheckGift());
    }

    public void OnClickClose()
    {
        if (!_isEnded) {
            return;
        }
        Close();
    }
}
