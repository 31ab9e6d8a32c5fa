/*
 * Holds the widget references for one mode entry; a click passes this cell's modeID to the lobby
 * scene's info-cell handler.
 */
using UnityEngine;

public class InfoModeCell : MonoBehaviour 
{
    public UILabel label;
    public UITexture background;
    public UIDragScrollView dragScrollView;
    public UIEventTrigger eventTrigger;
    public UIButton button;
    public UITexture modeImage;
    public UITexture modeNameImage;

    public UIImageButton infoButton;

    public Scene_Lobby scene;
    public int cellIdx;
    /// <summary>
    /// The click reports this value; cellIdx is not read here.
    /// </summary>
    public int modeID;

    public void OnClickCell()
    {
        scene.OnClickInfoCell(modeID);
    }
}
