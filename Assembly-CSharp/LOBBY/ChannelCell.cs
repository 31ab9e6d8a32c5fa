/*
 * A channel list cell showing a server's name and how full it is, through label color and a
 * slider. Clicks go to Panel_ChangeChannel, and selecting an already selected cell again triggers
 * login.
 */
using UnityEngine;

public class ChannelCell : MonoBehaviour
{
    Panel_ChangeChannel _panel = null;
    ServerManager.Server _server;
    public ServerManager.Server server { get { return _server; } }

    [SerializeField] UISlider _slider;

    public UISprite sprite;
    public UIButton button;
    public UILabel channelLabel;
    public UILabel count;

    public bool isSelected = false;

    public void Init(Panel_ChangeChannel panel, UIScrollView scrollView, ServerManager.Server server)
    {
        _server = server;
        _panel = panel;

        GetComponent<UIDragScrollView>().scrollView = scrollView;

        Refresh();
    }

    void Refresh()
    {
        channelLabel.text = _server.name.Replace("Sports_PVP_", string.Empty);

        float v = 1f;
        v = (float)server.userCount / server.maxUserCount;

        // The red threshold is 99% of capacity minus 100 users. With a max of 1000, v must exceed
        // 0.89, which is 890 users. Above 0.8 the label is orange.
        if(v > (server.maxUserCount * 0.99f - 100) / server.maxUserCount)
        {
            channelLabel.color = new Color(0.9843f, 0.1961f, 0.1961f);
        }
        else if(v > 0.8f)
        {
            channelLabel.color = new Color(1f, 0.5412f, 0f);
        }
        else
        {
            channelLabel.color = Color.white;
        }

        _slider.value = v;
    }

    public void SetSelected(bool value, bool click = false)
    {
        // Login fires only when the cell was already selected and this click selects it again.
        if(isSelected && value && click)
        {
            _panel.OnClickLogin();
        }
        isSelected = value;
        sprite.spriteName = value == false ? "cell_channel_unselected" : "cell_channel";
    }

    public void OnClickCell()
    {
        _panel.OnClickChannel(_server);
    }
}
