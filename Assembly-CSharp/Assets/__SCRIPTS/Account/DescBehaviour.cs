/// <summary>
/// Shown for ETC items that can't be used: the cell has a green background, no price, and a red
/// button labelled with the localized "Enquire". The button opens a one-button popup with the
/// item's localized description.
/// </summary>
public class DescBehaviour : ShopBehaviour
{
    private const string DESC_FORMAT = "ItemExplanation_{0}";

    public override void Refresh()
    {
        base.Refresh();

        SetGreenBg();
        SetPrice(false, 0, ResourceItem.PriceType.None);
        SetRedBtnBg();
        SetBtnText(LocalizerUtility.Localized("Enquire"));
        SetBtnTextOutline(false);

        RefreshTag();
        RefreshUntilAtCount();
        RefreshLevelLimit();
    }

    public override void OnClickButton()
    {
        // The key comes from the item id, so item 5 reads "ItemExplanation_5".
        string desc =
            LocalizerUtility.Localized(
                string.Format(
                    DESC_FORMAT,
                    resItem.id));
        Popup_OneBtn.Show(desc);
    }
}
