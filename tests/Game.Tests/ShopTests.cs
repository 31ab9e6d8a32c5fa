/*
 * Drives the shop screen end to end against an in-process server from Play.StartServer. Each test
 * logs in a guest and opens the shop from the lobby. It then sends Unity messages to scene objects
 * found by their hierarchy path, and checks both the client's labels and the server-side
 * GameServer.Player record. Play.RunUntil and Play.RunFor advance frames so requests reach the
 * server and answers come back. Every test stops its server in finally, so the next one starts
 * fresh. The PlayerLoop collection keeps these tests from running in parallel with other classes
 * in it.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	[Collection("PlayerLoop")]
	public class ShopTests
	{
		// A new guest above the shop's level gate, from the lobby into the shop.
		static GameServer.Player OpenShop(GameServer.Server server)
		{
			// Set before LoginAsGuest, because that call creates the guest, so the new account is
			// made at level 99.
			server.World.newPlayerLevel = 99;
			Scene_Lobby lobby = Play.LoginAsGuest(server);
			lobby.OnClickShop();
			// Finding the shop object is not enough on its own: the test also waits until
			// GameManager has made it the current scene.
			Assert.True(Play.RunUntil(() => Scene_Shop.Get() != null && GameManager.Get().currentScene == Scene_Shop.Get()));
			// A fifth of a second lets the shop fill its scroll view, so the cells looked up by
			// path below exist.
			Play.RunFor(0.2f);
			// The server's own record for the logged-in client, so assertions read what the server
			// stored and not the client's copy.
			return server.World.FindByID(GameManager.Get().myPlayer.id);
		}

		/// <summary>
		/// Shop cells are named by item id under shopScrollView, for example "202". SendMessage
		/// runs the method on every component of that object, and a missing cell makes Find return
		/// null.
		/// </summary>
		static void Click(string cell, string method)
		{
			GameObject.Find("Scene_Shop/shopScrollView/" + cell).SendMessage(method);
		}

		[Fact]
		public void AnItemBoughtWithMineralsIsPaidOnTheServerAndTheTopBarShowsWhatIsLeft()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				GameServer.Player player = OpenShop(server);
				// Item 202 costs 300 minerals, and the guest starts with 1000.
				Assert.Equal("300", Play.TextAt("Scene_Shop/shopScrollView/202/gold"));
				Assert.Equal("1000", Play.TextAt("Topbar/_mineral"));

				Click("202", "OnClickBuy");
				// The buy click only opens a confirmation; onOK on the alert is what sends the
				// purchase.
				GameObject.Find("Scene_Shop/root/panel_alert").SendMessage("onOK");

				// 1000 − 300 = 700. Waiting for the top bar also ensures the server's answer has
				// arrived before player.gameMoney is read.
				Assert.True(Play.RunUntil(() => Play.TextAt("Topbar/_mineral") == "700"));
				Assert.Equal(700, player.gameMoney);
				Assert.True(GameManager.Get().myPlayer.hasValidItem(202));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void APlayerWithoutEnoughMineralsIsRefusedBeforeAnythingIsSent()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				GameServer.Player player = OpenShop(server);

				// Item 203 costs more than the guest's 1000 minerals.
				Click("203", "OnClickBuy");

				// Read with no frame run in between, so the refusal comes from the client before
				// any packet goes out.
				Assert.Equal(LocalizerUtility.Localized("NotEnoughMoney"), Play.TextAt("Scene_Shop/root/panel_alert/messageLabel"));
				// Half a second gives any request that was sent anyway time to reach the server,
				// so the unchanged money and empty item list mean something.
				Play.RunFor(0.5f);
				Assert.Equal(1000, player.gameMoney);
				Assert.Empty(player.items);
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void TheTopBarsMineralListShowsItsFourCellsAndTheServerRefusesMineralsThatThePlayersGasCannotPay()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				GameServer.Player player = OpenShop(server);
				Topbar.Get().OnClickMineralCharge();
				Play.RunFor(0.2f);
				// Expected mineral amount and price for each of the popup's four cells, matched by
				// index.
				string[] minerals = { "3000", "17000", "35000", "110000" }, prices = { "10", "50", "100", "300" };
				for (int i = 0; i < 4; i++)
				{
					Assert.Equal(minerals[i], Play.TextAt("Scene_Shop/canvas/Popup_Mineral(Clone)/cells" + i + "/_totalMineral"));
					Assert.Equal(prices[i], Play.TextAt("Scene_Shop/canvas/Popup_Mineral(Clone)/cells" + i + "/_priceText"));
				}

				GameObject.Find("Scene_Shop/canvas/Popup_Mineral(Clone)/cells0").SendMessage("OnClickBuy");
				// The left button of the two-button popup confirms the purchase of cell 0.
				GameObject.Find("Scene_Shop/canvas/Popup_TwoBtn(Clone)").SendMessage("OnClickLeftButton");

				// The guest holds no gas, so the server answers with this refusal and changes
				// neither the server's money nor the top bar.
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Shop/canvas/Popup_OneBtn(Clone)/_message") == "Not enough money."));
				Assert.Equal(1000, player.gameMoney);
				Assert.Equal("1000", Play.TextAt("Topbar/_mineral"));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void AGasPurchaseThatTheStoreDidNotPayEndsWithNothingGranted()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				GameServer.Player player = OpenShop(server);

				// Item 3006 is paid with gas through the store, and the alert is shown at once
				// while that flow runs.
				Click("3006", "OnClickBuy");
				Assert.NotNull(GameObject.Find("Scene_Shop/root/panel_alert"));

				// The alert closes when the store flow ends; after that no server validation may
				// be pending and nothing may have been credited.
				Assert.True(Play.RunUntil(() => GameObject.Find("Scene_Shop/root/panel_alert") == null));
				Assert.False(AndroidIAPManager.Get().isWaitingForServerValidation);
				Assert.Equal(0, player.cashMoney);
				Assert.Empty(player.items);
				Assert.Equal("0", Play.TextAt("Topbar/_gas"));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void ABoughtSkinIsPutOnAndTakenOff()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				GameServer.Player player = OpenShop(server);
				Click("202", "OnClickBuy");
				GameObject.Find("Scene_Shop/root/panel_alert").SendMessage("onOK");
				Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.hasValidItem(202)));

				// Clicking buy again on an item already owned equips it. The client sees this as
				// humanAvatarID 3.
				Click("202", "OnClickBuy");
				Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tplayer.@private.humanAvatarID == 3));
				Assert.True(GameObject.Find("Scene_Shop/shopScrollView/202/usingObject").activeSelf);

				Click("202", "OnClickTakeOff");
				// Taking the skin off resets the avatar to 0, on the client here and on the server
				// in the next assertion.
				Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tplayer.@private.humanAvatarID == 0));
				Assert.Equal(0, player.humanAvatarID);
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void AGasGiftThatTheStoreDidNotPayReachesNoOne()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				OpenShop(server);
				GameServer.Player friend = server.World.AddAccount("friend", string.Empty, "Friend", string.Empty, Constants.AccountType.GUEST);

				// Opens the gas popup so that a Popup_Gas component exists to receive the gift
				// call.
				Topbar.Get().OnClickCashCharge();
				Popup_Gas popup = Object.FindObjectOfType<Popup_Gas>();
				popup.GiftItem(Constants.ItemID.GAS_60, (int)friend.id);

				Play.RunFor(1f);
				// An empty PurchaseGifts preference means no gift was left recorded on the client
				// after the failed store purchase.
				Assert.Equal(string.Empty, PlayerPrefs.GetString("PurchaseGifts", string.Empty));
				Assert.Equal(0, friend.cashMoney);
				Assert.Empty(friend.items);
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void ANametagCapsuleTakenFromThePostBoxShowsTheSkinThatTheServersResultGives()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				// This test starts in the lobby, not in the shop.
				Scene_Lobby lobby = Play.LoginAsGuest(server);
				GameServer.Player player = server.World.FindByID(GameManager.Get().myPlayer.id);
				// The server thread works on the world too, so the post list is changed under the
				// world's sync lock.
				lock (server.World.sync)
				{
					// Clearing the posts first makes the capsule the only post, so it shows as
					// Item_0.
					player.posts.Clear();
					server.World.AddPost(player, new sylefen.TPost { type = (int)sylefen.TPost.Type.NAMETAG_CAPSULE, message = "Capsule", itemID = Constants.ItemID.DEFAULT_NAMETAG, itemCount = 7 });
				}
				lobby.OnClickPostBox();
				Assert.True(Play.RunUntil(() => GameObject.Find("Scene_Lobby/Panel_PostBox/draggablePanel/Item_0") != null));

				GameObject.Find("Scene_Lobby/Panel_PostBox/draggablePanel/Item_0").SendMessage("OnGet");

				Assert.True(Play.RunUntil(() => lobby.nameTagCapsulePanel.isOpen));
				// The capsule panel must name the item that the resource table gives for
				// DEFAULT_NAMETAG.
				Assert.Equal(ResourceManager.Get().getItemByID(Constants.ItemID.DEFAULT_NAMETAG).name, Play.TextAt("Scene_Lobby/nameTagCapsulePanel/itemName"));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void TheTopBarsGasListSendsItsStoreItemToTheStoreWhichLeavesItUnpaid()
		{
			GameServer.Server server = Play.StartServer();
			System.Collections.Generic.List<BillingResult> answers = new System.Collections.Generic.List<BillingResult>();
			// Kept in a variable so exactly this handler is removed in finally. Otherwise the
			// static event would keep feeding a list from a finished test.
			System.Action<BillingResult> heard = answers.Add;
			AndroidInAppPurchaseManager.ActionProductPurchased += heard;
			try
			{
				GameServer.Player player = OpenShop(server);
				Topbar.Get().OnClickCashCharge();
				Play.RunFor(0.2f);
				// Six prices but five gas amounts: the sixth cell has no _gasText checked, which
				// is why the loop skips it when i is 5 or more.
				string[] gas = { "60", "180", "390", "700", "1500" }, prices = { "₩3,300", "₩9,900", "₩19,900", "₩33,000", "₩66,000", "₩9,900" };
				for (int i = 0; i < 6; i++)
				{
					if (i < 5)
						Assert.Equal(gas[i], Play.TextAt("Scene_Shop/canvas/Popup_Gas(Clone)/cells" + i + "/_gasText"));
					Assert.Equal(prices[i], Play.TextAt("Scene_Shop/canvas/Popup_Gas(Clone)/cells" + i + "/_platformLabel"));
				}

				GameObject.Find("Scene_Shop/canvas/Popup_Gas(Clone)/cells5").SendMessage("OnClickBuy");

				// The store's answer arrives through the event subscribed above, and the first one
				// must report failure.
				Assert.True(Play.RunUntil(() => answers.Count > 0));
				Assert.False(answers[0].IsSuccess);
				// Half a second lets any grant reach the server before checking that nothing was
				// given.
				Play.RunFor(0.5f);
				Assert.Equal(0, player.cashMoney);
				Assert.Empty(player.items);
			}
			finally
			{
				AndroidInAppPurchaseManager.ActionProductPurchased -= heard;
				server.Stop();
			}
		}

		// Answers the shop's alert (or its input alert) and waits for the server's answer in the next one, then closes it.
		static void AnswerAndAwait(string message, string alert = "panel_alert")
		{
			// The first onOK sends the request from the given alert. The server's answer then
			// reuses panel_alert, whose text is awaited and which is closed after.
			GameObject.Find("Scene_Shop/root/" + alert).SendMessage("onOK");
			Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Shop/root/panel_alert/messageLabel") == message));
			GameObject.Find("Scene_Shop/root/panel_alert").SendMessage("onOK");
			// Half a second lets the closing alert finish before the next click.
			Play.RunFor(0.5f);
		}

		static void NamePet(string cell, string name)
		{
			// Buying a pet cell opens the nickname check. The name is typed into its input, and
			// the check sends it to the server.
			Click(cell, "OnClickBuy");
			GameObject.Find("Scene_Shop/petNicknameCheck/_input").GetComponent<UIInput>().value = name;
			GameObject.Find("Scene_Shop/petNicknameCheck").SendMessage("OnClickCheckNickname");
		}

		[Fact]
		public void ThePetTabsRenameCellsAskForAPetAndANameThatAPlayerHoldsOrThatHoldsABadWordIsRefusedUncharged()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				GameServer.Player player = OpenShop(server);
				// Under the world lock, because the server thread may be reading the account list.
				lock (server.World.sync)
					server.World.AddAccount("other", string.Empty, "Other", string.Empty, Constants.AccountType.GUEST);

				Scene_Shop.Get().OnClickRename();
				GameObject.Find("Scene_Shop/root/panel_alert_input").GetComponent<Panel_Input_Alert>().text = "Other";
				// "Other" belongs to the account just added, so the rename is refused as taken.
				AnswerAndAwait("This nickname is already in use.", "panel_alert_input");
				Scene_Shop.Get().OnClickRename();
				GameObject.Find("Scene_Shop/root/panel_alert_input").GetComponent<Panel_Input_Alert>().text = "bigadmin";
				AnswerAndAwait("This nickname cannot be used.", "panel_alert_input");
				// Neither refused rename charged minerals or changed the server's name.
				Assert.Equal(1000, player.gameMoney);
				Assert.NotEqual("Other", player.name);

				Click("1103", "OnClickBuy");
				// Clicking cell 1103 brings up the pet cells, so cell 5202 exists afterwards.
				Assert.NotNull(GameObject.Find("Scene_Shop/shopScrollView/5202"));
				Click("5201", "OnClickBuy");
				// Cell 5201 works on an existing pet, and the guest has none yet, so the client
				// shows the patnotsummonederr text.
				Assert.Equal(LocalizerUtility.Localized("patnotsummonederr"), Play.TextAt("Scene_Shop/root/panel_alert/messageLabel"));
				GameObject.Find("Scene_Shop/root/panel_alert").SendMessage("onOK");
				Play.RunFor(0.5f);

				NamePet("5001", "Other");
				// A pet name held by a player is refused as in use, and the money stays at 1000.
				AnswerAndAwait("This nickname is already in use.");
				Assert.Equal(1000, player.gameMoney);
				NamePet("5001", "Rex");
				// An accepted name leads to a confirmation; its onOK makes the purchase, and the
				// client then holds one pet.
				GameObject.Find("Scene_Shop/root/panel_alert").SendMessage("onOK");
				Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tplayer.@private.pets.Count == 1));
				Play.RunFor(0.5f);

				NamePet("5201", "shithead");
				// A name with a bad word is refused as unusable.
				AnswerAndAwait("This nickname cannot be used.");
				NamePet("5201", "Max");
				GameObject.Find("Scene_Shop/root/panel_alert").SendMessage("onOK");
				// The rename from cell 5201 now finds the pet bought above, and its name changes
				// to Max.
				Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tplayer.@private.pets[0].name == "Max"));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void ASkinsActionListShowsItsActionsWithPricesAndBuysOne()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				GameServer.Player player = OpenShop(server);

				Click("202", "OnClickActionListBtn");
				// The action list makes one ActionCell per action. The one whose resource item is
				// 7001 is picked out, and cells without a resource item are skipped.
				ActionCell wave = System.Array.Find(Object.FindObjectsOfType<ActionCell>(), c => c.resItem != null && c.resItem.id == 7001);
				Assert.Equal("200", wave.price.text);

				wave.OnClickBuy();
				GameObject.Find("Scene_Shop/root/panel_alert").SendMessage("onOK");

				Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.hasValidItem(7001)));
				// 1000 − 200 = 800 minerals on the server after the action is bought.
				Assert.Equal(800, player.gameMoney);
			}
			finally
			{
				server.Stop();
			}
		}
	}
}
