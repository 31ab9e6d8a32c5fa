/*
 * Shows a purchase prompt for a lab skin and hands the purchase to the lab scene. Show resolves
 * the lab's item and then that item's unit, and opens the panel only when both exist. It then
 * fills in the name, the animated sprite and the discounted price. Buying calls Scene_Lab.BuySkin
 * and closes the panel, and cancel or back only closes it.
 */
using sylefen;
using UnityEngine;

public class Panel_BuyInfSkin : PopupPanel
{
    [SerializeField]
    private Scene_Lab _scene_lab;

    [SerializeField]
    private UILabel _skinName;

    [SerializeField]
    private GameSprite _skin;

    [SerializeField]
    private UILabel _wannaBuy;

    public void Show(TLab lab)
    {
        ResourceItem item = ResourceManager.get().getItemByID(lab.itemID);
        if (item == null)
            return;

        ResourceUnit unit = ResourceManager.get().getUnitByID(item.unitID);
        if (unit == null)
            return;

        gameObject.SetActive(true);

        _skinName.text = unit.name;

        _skin.resourceSprite = unit.sprite;

        // The price is labPrice times the remaining fraction, rounded; for example, 1000 with a
        // discount of 0.25 shows 750.
        _wannaBuy.text = string.Format(LocalizerUtility.Localized("진화된 모습을 업그레이드 하시겠어요?\n{0}"), Mathf.RoundToInt(item.labPrice * (1.0f - lab.discount)));
        _skin.actionName = MovableUnit.IDLE_ACTION_NAME;

        _skin.Play(-1);

        // Human skins are drawn at twice the scale, and every other type at normal scale.
        if (item.type == ResourceItem.Type.HUMAN_SKIN)
            _skin.SetFixedScale(true, new Vector2(2.0f, 2.0f));
        else
            _skin.SetFixedScale(true, new Vector2(1.0f, 1.0f));
    }

    private void LateUpdate()
    {
        // Play(-1) is called again every frame after Update, not only once in Show.
        _skin.Play(-1);
    }

    public void OnClickBuy()
    {
        _scene_lab.BuySkin();
        gameObject.SetActive(false);
    }

    public void OnClickCancel()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns true only when this call closed the open panel, and false when it was already
    /// closed.
    /// </summary>
    public override bool OnBack()
    {
        if (isOpen)
        {
            OnClickCancel();
        }
        else
        {
            return false;
        }
        return true;
    }
}
