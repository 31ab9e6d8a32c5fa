/*
 * Shows a popup for a received item. Play activates the panel first, so that the coroutine can
 * start. It then fills in the item's texture, name and duration text, shows the capsule and hides
 * the opened object, starts the animation, and reveals the close button two seconds later. OnBack
 * returns false while that button is still hidden.
 */
using System.Collections;
using UnityEngine;
using sylefen;

public class Panel_CapsuleOpening : PopupPanel
{
    public UISprite backgroud;
    public new Animation animation;
    public GameObject capsule;
    public GameObject opened;

    public UITexture nameTagSprite;
    public UILabel itemName;
    public UILabel itemTime;

    public GameObject closeBtn;

    public void Play(ResourceItem item, int dayCount)
    {
        Utility.SetActive(this, true);
        closeBtn.SetActive(false);

        nameTagSprite.mainTexture = item.sprite.texture;

        {
            nameTagSprite.MakePixelPerfect();
            nameTagSprite.transform.localScale = new Vector3(2, 2);
            itemName.text = item.name;
            // A dayCount of exactly 3650 uses its own localized text; any other count goes into a
            // format string with a second localized word.
            itemTime.text = dayCount == 3650 ? LocalizerUtility.Localized("kr7115__1") : string.Format("kr7115__2".Localized(), dayCount, LocalizerUtility.Localized("kr1363"));

            opened.SetActive(false);
            capsule.SetActive(true);
        }

        animation.Play();

        StartCoroutine(ShowCloseBtn());
    }

    IEnumerator ShowCloseBtn()
    {
        yield return new WaitForSeconds(2.0f);
        closeBtn.SetActive(true);
    }

    public void End()
    {
        // The panel hides only when the opened object is active; otherwise End does nothing.
        if (Utility.IsActive(opened))
            gameObject.SetActive(false);
    }

    public override bool OnBack()
    {
        if (!isOpen)
            return true;

        if (Utility.IsActive(closeBtn))
            End();
        else
            return false;

        return true;
    }
}
