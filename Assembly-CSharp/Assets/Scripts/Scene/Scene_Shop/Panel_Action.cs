/*
 * Shows a skin's actions in a scrolling popup. Show finds the skin's unit, filters its action IDs,
 * counts the owned ones, sets up the preview sprite, then passes the filtered IDs to
 * ActionScrollInit. ActionScrollInit sorts owned actions first and fills each row through a
 * callback that styles the cell as owned or purchasable and initialises it with the shop scene.
 * Closing clears lastActionCell and hides the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class Panel_Action : PopupPanel
{
	[SerializeField]
	UIDraggablePanel2 actionSctollView;
	[SerializeField]
	UILabel skinName;
	[SerializeField]
	UILabel actionNumberLabel;

	public GameSprite character;
	public ResourceItem skin;

	public ActionCell lastActionCell = null;

	public void OnClickOk()
	{
		lastActionCell = null;
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Returns false while closed so the back press falls through; otherwise it closes the panel
	/// and consumes the press.
	/// </summary>
	public override bool OnBack()
	{
		if (isOpen == false) {
			return false;
		}

		OnClickOk();
		return true;
	}
	
	public void Show(ResourceItem resItem, bool firstOpen = false)
	{
		ResourceUnit unit = ResourceManager.get().getUnitByID(resItem.unitID);
		// Without a unit there is no sprite to preview, so the panel closes instead of showing.
		if (unit == null) {
			OnClickOk();
			return;
		}
		actionSctollView.SetDragAmount ( 0f, 0f, false );

		skinName.text = resItem.name;
		MyPlayer player = GameManager.Get().myPlayer;
		int i = 0;
		
		// Works on a copy so removals leave resItem.actionIDList untouched; walking backwards
		// keeps RemoveAt from shifting indices not yet visited.
		List<int> actionIDList = new List<int>(resItem.actionIDList);
		int j = actionIDList.Count - 1;
		while (j >= 0) {
			ResourceItem item = ResourceManager.get().getItemByID(actionIDList[j]);
			if (item == null) {
				actionIDList.RemoveAt(j);
			} else {
				// Ownership is counted before the visibility check, so an owned invisible action
				// still adds to i.
				if (player.hasValidItem(item.id, true)) {
					i++;
				}
				if (item.visible == false) {
					actionIDList.RemoveAt(j);
				}
			}
			
			j--;
		}

		actionNumberLabel.text = "보유 액션수 : "+i+"/"+actionIDList.Count+"";

		character.actionName = "walk";
		character.Stop();
		// The sprite is assigned before HasAction so the check runs against the new unit; without
		// a front action the preview stays on walk.
		character.resourceSprite = unit.sprite;

		if( character.HasAction("front") )
			character.actionName = "front";

		character.Play();

		if (resItem.type == ResourceType.CHARACTER) 
		{
			character.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
		}
		else
		{
			character.transform.localScale = new Vector3(1f, 1f, 1f);
		}

		ActionScrollInit(actionIDList, firstOpen);
		skin = resItem;
	}

	void ActionScrollInit(List<int> actionIDList, bool firstOpen)
	{
		MyPlayer player = GameManager.Get().myPlayer;
		List<int> showList = new List<int>(actionIDList);
		// Owned IDs sort before unowned ones, then ascending by ID; e.g. owned 7 and 3 with
		// unowned 1 gives 3, 7, 1.
		showList.Sort(delegate(int a, int b) {
			bool b1 = player.hasValidItem(a, true);
			bool b2 = player.hasValidItem(b, true);
			if (b1 != b2) {
				return -b1.CompareTo(b2);
			}
			else {
				if (a != b) {
					return (a > b) ? 1 : -1;
				}
				else {
					return -a.CompareTo(b);
				}
			}
		});
		actionSctollView.Init(showList.Count, delegate(UIListItem listItem, int index) {
			ResourceItem resItem = ResourceManager.get().getItemByID(showList[index]);
			if (resItem == null) {
				return;
			}
			
			ActionCell actionCell = listItem.Target.GetComponent<ActionCell>();
			actionCell.name.text = resItem.name;
			actionCell.background.spriteName = "card";

			if (player.hasValidItem(resItem.id, true) == true) {
				HandlePossessActions(ref actionCell);
			}
			else {
				HandleNotPossessActions(ref actionCell, resItem);
			}
			
			if (resItem.buyable == false) {
				handleBuyAble(ref actionCell, false);
			}

			actionCell.Init(Scene_Shop.Get(), this, resItem.id, resItem.actionName, actionSctollView);

			// On first open the top row, which is an owned action if any is owned, is selected
			// automatically.
			if (index == 0 && firstOpen == true) {
				actionCell.OnClickSelect();
			}
		}, false);
		actionSctollView.ResetPosition ();
	}

	void HandlePossessActions(ref ActionCell actionCell)
	{
		handleBuyAble(ref actionCell, false);
		actionCell.name.color = new Color(255.0f / 255.0f, 254.0f / 255.0f, 1.0f / 255.0f);
	}

	void HandleNotPossessActions(ref ActionCell actionCell, ResourceItem item)
	{
		handleBuyAble(ref actionCell, true);
		
		if (item.priceTypeList.Count > 0) {
			if ((int)item.priceTypeList[0] == 0) {
				actionCell.goldSprite.spriteName = "Money";
			}
			else {
				actionCell.goldSprite.spriteName = "Cash";
			}
		}

		actionCell.name.color = Color.white;
		actionCell.goldLabel.text = item.price.ToString();
	}


	void handleBuyAble(ref ActionCell actionCell, bool set)
	{
		actionCell.goldBox.SetActive(set);
		actionCell.buyBtn.SetActive(set);
	}

}
