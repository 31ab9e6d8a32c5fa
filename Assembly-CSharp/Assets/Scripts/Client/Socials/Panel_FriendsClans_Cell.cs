/*
 * A list cell for one player that shows the level and nickname. On a click it shows its selection
 * sprite and tells the owning panel, which can call OnUnselected to hide the sprite. Initialize
 * must run first, because OnClick uses the stored panel and player.
 */
using UnityEngine;
using sylefen;

public class Panel_FriendsClans_Cell : MonoBehaviour
{
    public UILabel nameLabel;
    public UISprite selectedSprite;

    private Panel_FriendsClans _panel;
    private TPlayer _tplayer;

    public void Initialize(Panel_FriendsClans panel, TPlayer tplayer, bool selected)
    {
        _panel = panel;
        _tplayer = tplayer;

        nameLabel.text = Utility.UserLevelAndNick(tplayer.@public);
        Utility.SetActive(selectedSprite, selected);
    }

    public void OnClick()
    {
        Utility.SetActive(selectedSprite, true);
        _panel.OnUserSelected(this, _tplayer);
    }

    public void OnUnselected()
    {
        Utility.SetActive(selectedSprite, false);
    }
}
