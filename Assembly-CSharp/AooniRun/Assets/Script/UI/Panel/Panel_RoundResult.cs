/*
 * Shows one round's result from the local player's side: a win, defeat or draw mark, the round
 * number tinted by the player's team, and an optional destroyed-count line. Hide only deactivates
 * the panel.
 */
using UnityEngine;

public class Panel_RoundResult : MonoBehaviour
{
    [SerializeField] private UISprite resultImage;
    [SerializeField] private UILabel roundLabel;

    [SerializeField] private UISprite infoImage;
    [SerializeField] private UILabel infoLabel;

    /// <summary>
    /// Color takes channels from 0 to 1, so the byte values are divided by 255.
    /// </summary>
    private static readonly Color RedTeam = new Color(255f / 255f, 9f / 255f, 9f / 255f);
    private static readonly Color BlueTeam = new Color(73f / 255f, 135f / 255f, 252f / 255f);
    private static readonly Color Draw = new Color(217f / 255f, 217f / 255f, 217f / 255f);

    public void Show(int round, int winner, int destroy=-1)
    {
        gameObject.SetActive(true);

        var player = Scene_Game.Get().room.GetTPlayerByID(Scene_Game.Get().player.unitInfo.playerID);
        // If the local player is missing from the room, the panel is activated but keeps its
        // previous content.
        if (player != null)
        {
            int team = player.game.team;

            roundLabel.color = (team == 0) ? RedTeam : BlueTeam;

            switch (winner)
            {
                case 0:
                    resultImage.spriteName = (team == 0) ? "team_s" : "team_defeat";
                    break;

                case 1:
                    resultImage.spriteName = (team == 1) ? "team_s" : "team_defeat";
                    break;

                // Any winner other than 0 or 1 is a draw, and the draw overrides the team tint
                // with gray.
                default:
                    resultImage.spriteName = "image_resultmark_draw";
                    roundLabel.color = Draw;
                    break;
            }

            resultImage.MakePixelPerfect();

            roundLabel.text = string.Format(LocalizerUtility.L("STR_ROUND_N"), round);

            // The default destroy of -1 hides the info row; 0 or more shows it.
            Utility.SetActive(infoImage, destroy >= 0);
            if (destroy >= 0)
            {
                // A draw value such as -1 equals neither team 0 nor 1, so it gives the d icon.
                infoImage.spriteName = (winner == team) ? "ui_icon_point_s" : "ui_icon_point_d";
                infoLabel.text = string.Format(LocalizerUtility.L("STR_ROUNDRESULT_1"), LocalizerUtility.L("STR_STOVE"), destroy);
            }
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
