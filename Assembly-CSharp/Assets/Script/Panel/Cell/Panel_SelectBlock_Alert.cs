/*
 * An alert for choosing a block: a click marks only the cells whose tile has the clicked id,
 * passes that id to callback, then hides the alert.
 */
using UnityEngine;

public class Panel_SelectBlock_Alert : Panel_Alert
{
	public void select(int itemTileID)
	{
		Cell_SelectBlock[] cells = GetComponentsInChildren<Cell_SelectBlock>(true);
		for (int i = 0; i < cells.Length; i++)
		{
			cells[i].selected = cells[i].itemTile != null && cells[i].itemTile.id == itemTileID;
		}
	}

	public void onClickCell(Cell_SelectBlock cell, ResourceItemTile itemTile)
	{
		select(itemTile.id);

		if (callback != null)
		{
			callback(this, itemTile.id);
		}

		hide();
	}
}
