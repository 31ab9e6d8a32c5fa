/*
 * Fills the team result panel from the room's defense records. The list is first trimmed to the
 * number of cells, then each cell shows one record's rank, members, round and either time or
 * score, with the local player's row in green. Cells beyond the record count are hidden. Gold and
 * exp come from the local player's game result.
 */
using UnityEngine;
using System.Collections.Generic;
using sylefen;

public class Panel_TeamResult : MonoBehaviour {

	public TeamResultCell[] cells;
	
	public UILabel roundLabel;
	public UILabel recordTimeLabel;
	public UILabel goldLabel;
	public UILabel expLabel;
	public UILabel myRankLabel;
	
	public void initialize() {
        Room room = GameManager.Get().room;
        List<TDefenseRecord> records = stripRecords(room.troom.defenseRecords);
                
        int i = 0;
		// Mode 22 switches the header labels and the last column from points to formatted time.
		bool timeAttack = room.mode == 22;
		
		roundLabel.text = timeAttack ? LocalizerUtility.Localized("Game Start") : LocalizerUtility.Localized("Matched");
		recordTimeLabel.text = timeAttack ? LocalizerUtility.Localized("Record(Time)") : LocalizerUtility.Localized("Record(Points)");

		for(i = 0; i < cells.Length; i++) {
			TeamResultCell cell = cells[i];
			
			if(i >= records.Count) {
				Utility.SetActive(cell, false);
				continue;
			}
			
			UILabel lt1 = cell.members;
			UILabel lt2 = cell.round;
			var lt4 = cell.time;

			TDefenseRecord record = records[i];

			Utility.SetActive(cell, true);
			// A negative rank shows "-"; rank 0 still prints a number but gets no medal.
			cell.rank.text = record.rank < 0 ? "-" : string.Format(LocalizerUtility.Localized("{0}"), record.rank);
			
			lt1.text = record.members;
            lt1.color = record.mine ? Color.green : Color.white;
			lt2.text = record.round.ToString();
            lt2.color = record.mine ? Color.green : Color.white;
			if(timeAttack)
				lt4.text = Utility.beautyTime((int)record.time);
			else
				lt4.text = record.score.ToString();
            lt4.color = record.mine ? Color.green : Color.white;
            cell.focus.SetActive(record.mine);
            cell.medal.SetActive(record.rank > 0);

			// myRankLabel is set only when a shown record is mine; otherwise it keeps its previous
			// text.
			if(record.mine)
				myRankLabel.text = record.rank < 0 ? "-" : string.Format(LocalizerUtility.Localized("{0}"), record.rank);
        }
		
		// In observer mode both labels show 0 instead of reading myTPlayer's result.
		goldLabel.text = (!Scene_Game.Get().ObserverMode) ? room.myTPlayer.gameResult.gold.ToString() : "0";
		expLabel.text = (!Scene_Game.Get().ObserverMode) ? room.myTPlayer.gameResult.exp.ToString() : "0";
    }

    /// <summary>
    /// Trims by removing from the front and back in turn, skipping a removal when that end is the
    /// player's own record. It edits the list passed in, which is the room's own list. Example: 7
    /// records, 5 cells, mine at index 3: the front is removed (6 left), then the back (5 left),
    /// leaving original indices 1 to 5.
    /// </summary>
    List<TDefenseRecord> stripRecords(List<TDefenseRecord> records, bool up = true)
    {
        if (records.Count <= cells.Length)
            return records;

        if (up)
        {
            if (records[0].mine)
                return stripRecords(records, false);
            records.RemoveAt(0);
            return stripRecords(records, false);
        }
        else
        {
            if (records[records.Count - 1].mine)
                return stripRecords(records, true);
            records.RemoveAt(records.Count - 1);
            return stripRecords(records, true);
        }
    }
}
