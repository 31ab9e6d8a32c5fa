/*
 * Shows a popup for one collection and for any skin in it. Init adds one child under _sprites per
 * skin. Unowned skins get a blinder sprite, and every child gets a trigger collider whose click
 * reaches ShowSkinInfo through CollectionInfoButtonScript. ShowSkinInfo swaps the collection text
 * for a skin preview, a description, an ownership label and at most one shop or lab button.
 * OnClickClose, also reached through OnBack, removes the added children and returns to the scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Panel_CollectionInfo : PopupPanel {

	Scene_Collection _scene;
	ResourceCollection _collection;

	[SerializeField]
	UI2DSprite _collectionImage;

	[SerializeField]
	GameObject _sprites;

	[SerializeField]
	UIProgressBar _progressBar;

	[SerializeField]
	UILabel _effectLabel;

	[SerializeField]
	GameObject _descForCollection;

	[SerializeField]
	UILabel _collectionTitle;

	[SerializeField]
	UILabel _collectionDesc;

	[SerializeField]
	GameObject _descForSkin;

	[SerializeField]
	GameSprite _skinSprite;

	[SerializeField]
	UILabel _skinDesc;

	[SerializeField]
	UILabel _haveOrNot;

	[SerializeField]
	UIImageButton _goShopButton;

	[SerializeField]
	UIImageButton _goLabButton;

	/// <summary>
	/// Must run before ShowSkinInfo or OnClickClose, which use _scene. Children from an earlier
	/// Init have to be cleared by OnClickClose first, or they add up.
	/// </summary>
	public void Init(Scene_Collection scene, ResourceCollection collection) {
		_scene = scene;
		_collection = collection;

		List<ResourceCollection.Skin> skins = collection.skins;
		int count = skins.Count;
		int completeCount = 0;

		_collectionImage.sprite2D = scene.GetSprite(collection.spriteName);
		_effectLabel.text = collection.rewardDesc;

		_descForCollection.SetActive(true);
		_collectionTitle.text = collection.name;
		_collectionDesc.text = collection.desc;

		_descForSkin.SetActive(false);

		for (int i = 0; i < count; i++) {
			GameObject blind = NGUITools.AddChild(_sprites);
			blind.name = "blinder " + i;

			// Owned skins get no visible sprite but still get the collider below, so they stay
			// clickable.
			if (GameManager.Get().myPlayer.hasInfiniteItem(skins[i].itemID))
				completeCount++;
			else {
				UISprite sprite = blind.AddComponent<UISprite>();
				GameObject collectionTemplete = Utility.LoadResource("com_thumbup_s.mobi:Common/UI_Common/UI_2D/UI_Collection/" + collection.id + "/ResourceCollectionTemplete", typeof(GameObject)) as GameObject;
				sprite.atlas = collectionTemplete.GetComponent<UIAtlas>();
				sprite.spriteName = skins[i].blinderSpriteName;
				sprite.depth = 2;
				sprite.SetDimensions(1024, 600);
			}

			UIWidget astar = blind.AddComponent<UIWidget>();
			Collider col = blind.AddComponent<BoxCollider>();
			CollectionInfoButtonScript infoScript = blind.AddComponent<CollectionInfoButtonScript>();
			UIEventTrigger eventTrigger = blind.AddComponent<UIEventTrigger>();
			astar.depth = 2;
			col.isTrigger = true;
			infoScript.panel = this;
			infoScript.skinID = skins[i].itemID;
			BoxCollider boxCol = col as BoxCollider;
			// Size and center come from each skin's data, so every blinder's click area is set per
			// skin.
			boxCol.size = skins[i].blinderColliderSize;
			boxCol.center = skins[i].blinderColliderPos;
			// The delegate is bound by method name, so renaming OnClickSkin breaks the click
			// without a compile error.
			EventDelegate eventDelegate = new EventDelegate(infoScript, "OnClickSkin");
			eventTrigger.onClick.Add(eventDelegate);
		}

		// This also holds for a collection with no skins, which hides the bar and avoids dividing
		// by zero. For example, 2 of 5 owned skins gives a value of 0.4.
		if (completeCount == count) {	// 컬렉션 달성
			Utility.SetActive(_progressBar, false);
		}
		else {
			Utility.SetActive(_progressBar, true);
			_progressBar.value = (float)completeCount / (float)count;
		}
	}

	public void ShowSkinInfo(int skinID) {
		_descForCollection.SetActive(false);
		_descForSkin.SetActive(true);

		ResourceItem skin = ResourceManager.get().getItemByID(skinID);

		bool gettableShop;
		// A skin counts as sold in the shop only when it is both buyable and visible; otherwise it
		// can still count through a skin set.
		if (skin.buyable && skin.visible) {
			gettableShop = true;
		}
		else {
			gettableShop = skin.GettableInSkinSet ();
		}

		bool gettableLab = skin.GettableInLab();

		ResourceUnit skinResourceUnit = ResourceManager.get ().getUnitByID (skinID);
		_skinSprite.resourceSprite = skinResourceUnit.sprite;
		_skinSprite.actionName = "IdleLowFPS";
		_skinSprite.Play (-1);

		// Human skins are drawn at double scale. Other types reset to 1 because the same sprite
		// object is reused between calls.
		if (skin.type == ResourceItem.Type.HUMAN_SKIN)
			_skinSprite.transform.localScale = new Vector3 (2.0f, 2.0f, 2.0f);
		else
			_skinSprite.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);

		_skinDesc.text = SkinDescBuilder(skin, gettableShop, gettableLab);

		if (GameManager.Get().myPlayer.hasInfiniteItem(skinID))
			_haveOrNot.text = LocalizerUtility.Localized("have");
		else
			_haveOrNot.text = LocalizerUtility.Localized("notYet");

		// Shop takes precedence over lab, so at most one button shows; with neither source, both
		// are hidden.
		if (gettableShop) {
			Utility.SetActive(_goShopButton, true);
			Utility.SetActive(_goLabButton, false);
		}
		else if (gettableLab) {
			Utility.SetActive(_goShopButton, false);
			Utility.SetActive(_goLabButton, true);
		}
		else {
			Utility.SetActive(_goShopButton, false);
			Utility.SetActive(_goLabButton, false);
		}
	}

	/// <summary>
	/// Joins lines: a shop source chosen by pet or other type, the collection-member line with the
	/// skin name, then the condition heading and how the skin is obtained.
	/// </summary>
	private string SkinDescBuilder(ResourceItem skin, bool gettableShop, bool gettableLab) {
		string visibleText = LocalizerUtility.Localized("gettableFrom") + " " + ((skin.type == ResourceItem.Type.PET) ? LocalizerUtility.Localized("petShop") : LocalizerUtility.Localized("skinShop")) + Environment.NewLine;

		string availableText = "";
		string desc = visibleText;

		desc = desc + 
			LocalizerUtility.Localized("descCollectionMember") + 
			Environment.NewLine + 
			skin.name + 
			Environment.NewLine;

		// Default items take precedence over both flags. With no source, the condition line ends
		// empty.
		if (skin.IsDefaultItem ()) {
			availableText = LocalizerUtility.Localized("gettableByDefault");
		}
		else if (gettableShop && gettableLab) {
			availableText = LocalizerUtility.Localized("buyNow") + " " + LocalizerUtility.Localized("lab");
		}
		else if (gettableShop) {
			availableText = LocalizerUtility.Localized("buyNow");
		}
		else if (gettableLab) {
			availableText = LocalizerUtility.Localized("lab");
		}
		else {
			availableText = string.Empty;
		}

		desc += LocalizerUtility.Localized("gettingCondition") + 
			Environment.NewLine + 
			availableText;

		return desc;
	}

	public void OnClickClose() {
		Transform thisTransform = _sprites.transform;
		int childCount = thisTransform.childCount;
		int i = 0;
		// Runs childCount - 1 times and removes index 1 each time, leaving child 0 in place. It
		// relies on each removal moving the next child into index 1.
		while (i < childCount - 1) {
			NGUITools.Destroy(thisTransform.GetChild(1).gameObject);
			i++;
		}
		_scene.ChangeMainDesc ();
		Utility.SetActive(this, false);

	}

	public void GoShop() {
		AwesomeSceneManager.Get().LoadShop();
	}

	public void GoLab() {
		AwesomeSceneManager.Get().Load("Scene_Laboratory");
	}

	public override bool OnBack()
	{
		// Returning false when the panel is closed lets the back press be handled elsewhere; true
		// means the panel used it.
		if (!isOpen)
			return false;
		OnClickClose ();
		return true;
	}
}
