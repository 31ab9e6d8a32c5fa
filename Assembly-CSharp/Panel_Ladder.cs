/*
 * Popup comparing the local player's previous and current ladder score, rank and emblem. Refresh
 * shows a rank only when it is above 0, and otherwise shows an unrated or no-data string. Emblems
 * come from the shared atlas, and a negative mark ID gives the default emblem. Only the current
 * emblem ID is passed through ToLadderOrigin.
 */
using UnityEngine;

public class Panel_Ladder : PopupPanel
{
    public UILabel oldScore;
    public UILabel oldRank;
    public UISprite oldEmblem;

    public UILabel currentScore;
    public UILabel currentRank;
    public UISprite currentEmblem;

    public UILabel noEmblem;
    
	public void Refresh()
    {
        MyPlayer player = GameManager.Get().myPlayer;

        oldScore.text = string.Format("{0}", (player.tplayer.@private.oldLadderScore) + LocalizerUtility.Localized(Global.Default.UIStrings.SCENE.LOBBY.TEXT_LADDER_LEAGUE_POINTS));
        oldRank.text = string.Format("{0}", (player.tplayer.@private.oldLadderRank > 0) ? player.tplayer.@private.oldLadderRank + LocalizerUtility.Localized(Global.Default.UIStrings.SCENE.LOBBY.TEXT_LADDER_RANKING) : LocalizerUtility.Localized(Global.Default.UIStrings.SCENE.LOBBY.TEXT_LADDER_UNRATED));

        currentScore.text = string.Format("{0}", (player.tplayer.@private.ladderScore) + LocalizerUtility.Localized(Global.Default.UIStrings.SCENE.LOBBY.TEXT_LADDER_LEAGUE_POINTS));
        currentRank.text = string.Format("{0}", (player.tplayer.@private.ladderRank > 0) ?  player.tplayer.@private.ladderRank + LocalizerUtility.Localized(Global.Default.UIStrings.SCENE.LOBBY.TEXT_LADDER_RANKING) : LocalizerUtility.Localized(Global.Default.UIStrings.SCENE.LOBBY.TEXT_LADDER_NO_DATA));

        this.oldEmblem.atlas = DataManager.@get().emblemAtlas;
        this.currentEmblem.atlas = DataManager.@get().emblemAtlas;

        // 레더 도전 마크
        this.oldEmblem.spriteName = (player.tplayer.@private.oldLadderMarkID >= 0) ? string.Format(Global.Default.Global.EMBLEM_IMG_PATH, player.tplayer.@private.oldLadderMarkID) : Global.Default.Emblem.DEFAULT.NAME;
        this.currentEmblem.spriteName = (player.tplayer.@public.ladderMarkID >= 0) ? string.Format(Global.Default.Global.EMBLEM_IMG_PATH, ToLadderOrigin(player.tplayer.@public.ladderMarkID)) : Global.Default.Emblem.DEFAULT.NAME;
    }

    /// <summary>
    /// Maps 0 to 1 and any other ID n to 9 − n, so 3 becomes 6 and 8 becomes 1.
    /// </summary>
    public int ToLadderOrigin(int emblemId)
    {
        if (emblemId == 0)  return 1;
        return (9 - emblemId);
    }

    /// <summary>
    /// Back while open cancels room creation in the lobby and consumes the key; the panel does not
    /// hide itself here.
    /// </summary>
    public override bool OnBack()
    {
        if (!isOpen)
            return false;

        Scene_Lobby.Get().OnCancelCreateRoom();

        return true;
    }
}
