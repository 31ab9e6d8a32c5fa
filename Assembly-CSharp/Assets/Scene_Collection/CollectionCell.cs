/*
 * Fills one scrollable cell for a collection and passes taps on to the scene. Init connects drag
 * scrolling and hides the cell for an ID of -1. Otherwise it shows the cell, clears old blinder
 * sprites and loads the completion-mark texture.
 */
using UnityEngine;
using System.Collections.Generic;

public class CollectionCell : MonoBehaviour {
	public GameObject thisCell;
	public UITexture completeMark;
	public GameObject sprites;
	public UI2DSprite originImage;
	public UISprite frame;
	public UILabel title;
	public List<UISprite> blinders = new List<UISprite> ();

	Scene_Collection _scene;
	public int collectionID;

	public void Init(Scene_Collection scene, int collectionID, UIDraggablePanel2 scrollView) {
		_scene = scene;

		GetComponent<UIDragScrollView>().scrollView = scrollView;

		// -1 returns before collectionID is stored, so the field keeps its earlier value.
		if (collectionID == -1) {
			thisCell.SetActive(false);
			return;
		}
		thisCell.SetActive(true);

		this.collectionID = collectionID;

		// Destroys blinders left from an earlier Init, so repeated Init calls do not pile them up.
		for (int i = 0; i < blinders.Count; i++) {
			NGUITools.Destroy(blinders[i].gameObject);
		}
		blinders.Clear();

		completeMark.mainTexture = Utility.LoadResource(Localizer.LocalizingPath() + "com_thumbup_s.mobi:Common/UI_Common/UI_2D/UI_Sprite/Collection", typeof(Texture2D)) as Texture2D;
	}
	
	public void OnClickCell() {
		_scene.ShowInfo(collectionID);
	}
}
