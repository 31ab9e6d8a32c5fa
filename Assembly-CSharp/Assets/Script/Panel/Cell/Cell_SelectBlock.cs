/*
 * A selectable block tile in a scroll list: initialize binds the parent panel, scroll view and
 * tile, shows the tile's icon and clears the mark, and clicks go to the parent.
 */
using UnityEngine;

public class Cell_SelectBlock : MonoBehaviour {
	public Panel_SelectBlock_Alert parent;
	public UI2DSprite iconSprite;
	public UISprite selectedSprite;
	public ResourceItemTile itemTile;
	/// <summary>
	/// Selection lives only in whether selectedSprite is active; there is no separate flag.
	/// </summary>
	public bool selected 
	{ 
		set { Utility.SetActiveNGUI (selectedSprite, value); } 
		get { return Utility.IsActive (selectedSprite); }
	}

	public void initialize(Panel_SelectBlock_Alert parent, UIScrollView scrollView, ResourceItemTile itemTile)
	{
		this.parent = parent;
		this.GetComponent<UIDragScrollView>().scrollView = scrollView;
		this.itemTile = itemTile;

		iconSprite.sprite2D = itemTile.icon;
		iconSprite.MakePixelPerfect ();
		selected = false;
	}

	public void onClick()
	{
		parent.onClickCell (this, itemTile);
	}
}
