/*
 * Builds an end-of-game result panel from the current room: a headline for the local player,
 * mode-dependent column headers, and one row per player. It also handles the add-friend and report
 * buttons on those rows. initialize sorts the room's shared player list in place and binds each
 * player to a Cell_Result by index. The click handlers later read that stored player back from the
 * clicked button's parent cell, so initialize must run before any click.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using sylefen;

public class Panel_Classic : MonoBehaviour {
	public UILabel questionLabel;
	public UILabel myRankLabel;
	public UISprite gameResultBackground;
	public UILabel gameResultEXPColumnLabel;
	public UILabel gameResultGoldColumnLabel;
	public UISprite gameResultGoldColumnSprite;
	public UILabel gameResultColumnLabel;
	public Cell_Result[] resultCells;

	public void initialize()
	{
		Room room = GameManager.Get().room;
		TPlayer myTPlayer = room.myTPlayer;
		List<TPlayer> list;

		// result text of the local player
		if(!Scene_Game.Get().ObserverMode) {
			// In mode 26, a player whose score is zero gets "-" instead of a numeric rank.
			if(room.mode == 26 && myTPlayer.game.score == 0) {
				this.myRankLabel.text = "-";
			} else if(room.mode == 36) {
				string survivorName = null;
				bool bManySurvivors = false;

				// Every player not on team 9 counts as a survivor. The first one supplies the
				// name, and a second one stops the scan and turns the headline into "Draw".
				for(int i = 0; i < room.troom.players.Count; i++) {
					TPlayer tp = room.troom.players[i];
					if(tp.game.team == 9)
						continue;

					if(survivorName != null) {
						bManySurvivors = true;
						break;
					}
					survivorName = tp.@public.name;
				}

				this.myRankLabel.text = bManySurvivors ? LocalizerUtility.Localized("Draw") : survivorName;
			} else {
				this.myRankLabel.text = string.Format("{0}{1}", myTPlayer.gameResult.rank, LocalizerUtility.Localized("YouRanking"));
			}
		} else {
			this.myRankLabel.text = LocalizerUtility.Localized("Observer");
		}

		// The background is hidden by default, and only the team-mode branch shows it again.
		Utility.SetActive(this.gameResultBackground, false);

		if(room.troom.mode == 0) {
			this.questionLabel.text = LocalizerUtility.Localized("Survival");
		} else if(Constants.Mode.IsTeamMode(room.troom.mode)) {
			this.questionLabel.text = LocalizerUtility.Localized("TeamBattle");

			Utility.SetActive(this.gameResultBackground, true);
			// In team modes this overwrites whatever rank text was set above. winnerTeam 0 shows
			// blue, 1 shows red, and any other value hides the background and shows "Draw".
			if(room.troom.winnerTeam == 0) {
				this.gameResultBackground.spriteName = "result_blue";
				this.myRankLabel.text = LocalizerUtility.Localized("BlueWin");
			} else if(room.troom.winnerTeam == 1) {
				this.gameResultBackground.spriteName = "result_red";
				this.myRankLabel.text = LocalizerUtility.Localized("RedWin");
			} else {
				Utility.SetActive(this.gameResultBackground, false);
				this.myRankLabel.text = LocalizerUtility.Localized("Draw");
			}

			// winning clan
			if(Scene_Game.Get().LadderObserve) {
				// When observing a ladder match, the first player on the winning team supplies the
				// clan name. If no player matches, the Blue/Red/Draw text stays.
				List<TPlayer> players = room.troom.players;
				for(int i = 0; i < players.Count; i++) {
					TPlayer tp = players[i];
					if(tp.game.team == room.troom.winnerTeam) {
						this.myRankLabel.text = string.Format("{0} {1}", tp.@public.clanName, LocalizerUtility.Localized("ClanWin"));
						break;
					}
				}
			}

			if(room.troom.winnerTeam < 0) {
				this.questionLabel.text = LocalizerUtility.Localized("Draw");
			} else if(myTPlayer.game.team == room.troom.winnerTeam) {
				this.questionLabel.text = LocalizerUtility.Localized("Victory");
			} else {
				this.questionLabel.text = LocalizerUtility.Localized("Defeat");
			}
		}

		list = room.troom.players;
		if(Constants.Mode.IsTeamMode(room.troom.mode)) {
			// Players on the winning team sort before all others, and within the same group
			// players are ordered by ascending rank. For example, if a won and b did not, oneall
			// is 1 and allone is 0, and -(1.CompareTo(0)) is -1, so a comes first.
			list.Sort(delegate (TPlayer a, TPlayer b)
			{
				if((room.troom.winnerTeam == a.game.team) == (room.troom.winnerTeam == b.game.team))
					return a.gameResult.rank.CompareTo(b.gameResult.rank);

				int oneall = (room.troom.winnerTeam == a.game.team) ? 1 : 0;
				int allone = (room.troom.winnerTeam == b.game.team) ? 1 : 0;
				return -oneall.CompareTo(allone);
			});
		} else {
			list.Sort(delegate (TPlayer a, TPlayer b)
			{
				return a.gameResult.rank.CompareTo(b.gameResult.rank);
			});
		}

		// Column header texts
		Utility.SetActive(this.gameResultColumnLabel, true);
		this.gameResultColumnLabel.text = LocalizerUtility.L("GameResultRate");
		this.gameResultGoldColumnLabel.text = LocalizerUtility.L("GameResultGold");
		this.gameResultEXPColumnLabel.text = LocalizerUtility.L("GameResultEXP");

		// Only the first matching branch relabels a column. The conditions mix room.mode and
		// room.troom.mode, so both must agree with the cell logic below.
		if(Constants.Mode.IsLadderMode(room.troom.mode) && room.mode != 33) {
			this.gameResultGoldColumnLabel.text = LocalizerUtility.L("GameResultLadderScore");
		} else if(room.troom.mode == 8 || room.troom.mode == 9) {
			this.gameResultColumnLabel.text = LocalizerUtility.L("GameResultRank");
		} else if(room.troom.mode == 21 || room.mode == 30) {
			this.gameResultColumnLabel.text = LocalizerUtility.L("GameResultTeamScore");
		} else if(room.troom.mode == 23) {
			this.gameResultColumnLabel.text = LocalizerUtility.L("GameResultScore");
		} else if(room.troom.mode == 26) {
			this.gameResultGoldColumnLabel.text = LocalizerUtility.L("GameResultRank");
			this.gameResultEXPColumnLabel.text = LocalizerUtility.L("GameResultTimeout");
			Utility.SetActive(this.gameResultColumnLabel, false);
		}

		Cell_Result cell_Result;
		UILabel nameLabel;
		UILabel expLabel;
		UILabel goldLabel;
		UILabel killsLabel;
		UISprite medal;
		UIImageButton addToFriendButton;
		UIImageButton reportButton;
		// Cells past the player count are hidden, and any players beyond the number of cells get
		// no row.
		for(int k = 0; k < this.resultCells.Length; k++)
		{
			if(k >= list.Count)
			{
				Utility.SetActive(this.resultCells[k], false);
			}
			else
			{
				TPlayer tPlayer = list[k];
				cell_Result = this.resultCells[k];
				nameLabel = cell_Result.name;
				medal = cell_Result.medal;
				killsLabel = cell_Result.kills;
				expLabel = cell_Result.exp;
				goldLabel = cell_Result.gold;
				addToFriendButton = cell_Result.addToFriendButton;
				reportButton = cell_Result.reportButton;
				// The player is stored on the cell so that OnClickAddFriend and
				// OnClickReportPlayer can find it.
				cell_Result.tplayer = tPlayer;
				Utility.SetActive(cell_Result, true);

				// medal and name
				medal.atlas = DataManager.get().medalAtlas;
				if(Constants.Mode.IsLadderMode(room.mode)) {
					medal.spriteName = (tPlayer.game.team == 0) ? "team0" : "team1";
					nameLabel.text = Utility.escapeNGUISymbols(tPlayer.@public.name);
				} else if(room.mode != 26) {
					// The level is clamped to 1..100 to pick an existing medal sprite. Level 0
					// uses "1" and level 150 uses "100", while the label still prints the real
					// level.
					int num = Math.Min(100, Math.Max(1, tPlayer.@public.level));
					medal.spriteName = num.ToString();
					nameLabel.text = string.Format("LV. {0} {1}", tPlayer.@public.level, Utility.escapeNGUISymbols(tPlayer.@public.name));
				} else if(tPlayer.game.score == 0) {
					// In mode 26, a zero score gets the last-place medal (m plus the player count)
					// and a name greyed with the NGUI colour tag [808080]...[-]. Other players get
					// a medal from their sorted position.
					medal.spriteName = string.Format("m{0}", list.Count);
					nameLabel.text = string.Format("[808080]LV. {0} {1}[-]", tPlayer.@public.level, Utility.escapeNGUISymbols(tPlayer.@public.name));
				} else {
					medal.spriteName = string.Format("m{0}", k + 1);
					nameLabel.text = string.Format("LV. {0} {1}", tPlayer.@public.level, Utility.escapeNGUISymbols(tPlayer.@public.name));
				}
				medal.MarkAsChanged();

				// kills column
				Utility.SetActive(killsLabel, true);
				if(room.mode == 21 || room.mode == 30) {
					// Team 0 shows scores[0], and every other team value shows scores[1].
					int teamScore = (tPlayer.game.team == 0) ? room.troom.scores[0] : room.troom.scores[1];
					killsLabel.text = string.Format("{0}", teamScore);
				} else if(room.mode == 23) {
					killsLabel.text = string.Format("Kill: {0}, Meet: {1}, Survival time: {2}", tPlayer.game.humanKill, tPlayer.game.deathCount, tPlayer.game.score);
				} else if(room.mode == 26) {
					Utility.SetActive(killsLabel, false);
				} else {
					killsLabel.text = string.Format("Kill: {0}, Meet: {1}, Survival time: {2}", tPlayer.game.oniKill, tPlayer.game.humanKill, tPlayer.game.survival);
				}

				// exp column
				if(room.mode != 26) {
					expLabel.text = string.Format("Exp {0}", tPlayer.gameResult.exp);
				} else if(tPlayer.game.score == 0) {
					expLabel.text = "-";
				} else {
					// The score is split into its hundreds and its last two digits, zero-padded.
					// For example, 1234 gives "12:34" and 5 gives "0:05".
					expLabel.text = string.Format("{0}:{1:00}", tPlayer.game.score / 100, tPlayer.game.score % 100);
				}

				// gold column
				if(Constants.Mode.IsLadderMode(room.troom.mode) && room.mode != 33) {
					int ladderScore = tPlayer.gameResult.ladderScore;
					// Positive values get an explicit "+". Zero and negative values print as they
					// are, so 15 becomes "+15", -7 becomes "-7" and 0 becomes "0".
					goldLabel.text = string.Format("{0}", (ladderScore > 0 ? "+" + ladderScore : String.Empty + ladderScore));
				} else if(room.mode != 26) {
					goldLabel.text = string.Format("Gol {0}", tPlayer.gameResult.gold);
				} else if(tPlayer.game.score == 0) {
					goldLabel.text = "-";
				} else {
					// The rank is the 1-based position after the sort, not gameResult.rank.
					goldLabel.text = string.Format("{0}{1}", k + 1, LocalizerUtility.L("YouRanking"));
				}

				// In team modes the winning team's rows are yellow. The local player's own row is
				// always green, which overrides yellow.
				Color textColor = Color.white;
				if(Constants.Mode.IsTeamMode(room.troom.mode) && tPlayer.game.team == room.troom.winnerTeam) {
					textColor = Color.yellow;
				}

				bool bIsMine = (tPlayer.id == myTPlayer.id);

				nameLabel.color = bIsMine ? Color.green : textColor;
				killsLabel.color = bIsMine ? Color.green : textColor;
				expLabel.color = bIsMine ? Color.green : textColor;
				goldLabel.color = bIsMine ? Color.green : textColor;

				GameObject redBar = cell_Result.redBar;
				// The red highlight bar marks the local player's row only outside team modes.
				redBar.SetActive (bIsMine && !Constants.Mode.IsTeamMode (room.troom.mode));

				// A player cannot befriend or report themselves.
				Utility.SetActive(addToFriendButton, !bIsMine);
				Utility.SetActive(reportButton, !bIsMine);
			}
		}
	}
	public void OnClickAddFriend() {
		// The hovered object is taken as the clicked button. If nothing is hovered, the click does
		// nothing.
		GameObject gameObject = UICamera.hoveredObject;

		if(gameObject == null)
			return;

		UIImageButton button = gameObject.GetComponent<UIImageButton>();
		Cell_Result cell_Result = button.transform.parent.GetComponent<Cell_Result>();

		// The id is captured before the alert opens, so the callback sends the id of the row that
		// was clicked.
		long playerID = cell_Result.tplayer.id;
		GameManager.Get().showAlert(String.Format(LocalizerUtility.Localized("GameResult_ConfirmAddFriend"), cell_Result.tplayer.@public.name), Panel_Alert.ButtonType.YES_NO, (Panel_Alert alert, int result) => {
			// Only result 1 from the YES_NO alert sends the request.
			if (result == 1) {
				Packet packet = new Packet ();
				packet.type = Packet.Type.ADD_FRIEND;

				AddFriend addFriend = new AddFriend ();
				addFriend.playerID = playerID;
				Utility.AppendValue (packet, addFriend);

				// The button is disabled before sending, so the same row cannot send the request
				// again.
				button.isEnabled = false;
				ClientManager.SendPacket (packet, true);
			}
		});
	}

	public void OnClickReportPlayer() {
		GameObject gameObject = UICamera.hoveredObject;

		if (gameObject == null)
			return;

		UIImageButton button = gameObject.GetComponent<UIImageButton>();
		Cell_Result cell_Result = button.transform.parent.GetComponent<Cell_Result>();

		long playerID = cell_Result.tplayer.id;

		GameManager.Get ().showCustomAlert( "Report", String.Format(LocalizerUtility.Localized("GameResult_ReportPlayer"), cell_Result.tplayer.@public.name), (Panel_Alert alert, int result) => {
			// Any result of 1 or more is sent unchanged as the report reason. A result of 0 or
			// less sends nothing.
			if (result >= 1) {
				Packet packet = new Packet ();
				packet.type = Packet.Type.REPORT_PLAYER;
				
				ReportPlayer reportPlayer = new ReportPlayer ();
				reportPlayer.playerID = playerID;
				reportPlayer.reason = result;
				Utility.AppendValue (packet, reportPlayer);
				

				button.isEnabled = false;
				ClientManager.SendPacket (packet, true);
			}
		},Panel_Alert.ButtonType.NONE);
	}
}
