// Stand-in for the UIScrollablePopupList add-on to NGUI (not available here): a popup list whose choices scroll.
public class UIScrollablePopupList : UIPopupList
{
}
