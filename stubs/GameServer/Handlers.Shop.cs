// Stand-in for the game server (the real one is not available here): the shop's answers, from the client's own item data (g_ko_item_ko.xml) and the money and items of the player it holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		class ShopItem
		{
			public string type;
			public int unit;
			public int price;
			public int cashPrice;
			public int param1;
		}

		// The client's Constants.ItemID.MINERAL_*: minerals (param1 of them) bought with gas.
		static readonly int[] MINERAL_CHARGES = { 3100, 3101, 3102, 3103 };
		// Constants.ItemID.RENAME: the player's new name comes in param2.
		const int RENAME = 1017;

		static readonly Dictionary<int, ShopItem> shopItems = LoadShopItems(Path.Combine(AppContext.BaseDirectory, "g_ko_item_ko.xml"));

		static Dictionary<int, ShopItem> LoadShopItems(string file)
		{
			Dictionary<int, ShopItem> items = new Dictionary<int, ShopItem>();
			if (!File.Exists(file))
			{
				return items;
			}
			XmlDocument document = new XmlDocument();
			document.Load(file);
			foreach (XmlNode node in document.SelectNodes("Data/Item"))
			{
				ShopItem item = new ShopItem();
				item.type = (node.SelectSingleNode("type") != null ? node.SelectSingleNode("type").InnerText : string.Empty).ToLowerInvariant();
				item.unit = ChildInt(node, "unit");
				item.price = ChildInt(node, "price");
				item.cashPrice = ChildInt(node, "cashPrice");
				item.param1 = ChildInt(node, "param1");
				items[int.Parse(node.Attributes["id"].InnerText)] = item;
			}
			return items;
		}

		static int ChildInt(XmlNode node, string name)
		{
			XmlNode child = node.SelectSingleNode(name);
			return child != null ? int.Parse(child.InnerText) : 0;
		}

		// Bought with minerals or gas (gas when the item has a cash price, as the client reads it); a store purchase
		// (a receipt, or an item sold for real money) is never granted, since no store can verify it here.
		void HandleBuyItem(Session session, BuyItem buy)
		{
			Player player = session.player;
			ShopItem item;
			BuyItemResult result = new BuyItemResult { status = FAILED, itemID = buy.dataID, eventBuy = buy.eventBuy };
			if (!string.IsNullOrEmpty(buy.signedData) || (shopItems.TryGetValue(buy.dataID, out item) && item.type == "cash"))
			{
				result.message = "The purchase could not be verified.";
			}
			else if (player == null || item == null)
			{
				result.message = "This item is not for sale.";
			}
			else if ((buy.dataID == RENAME || item.type == "pet") && NameRefusal(buy.param2) != null)
			{
				result.message = NameRefusal(buy.param2);
			}
			else if (item.cashPrice > 0 ? player.cashMoney < item.cashPrice : player.gameMoney < item.price)
			{
				result.message = PurchaseRefusal(null);
			}
			else
			{
				if (item.cashPrice > 0)
				{
					player.cashMoney -= item.cashPrice;
				}
				else
				{
					player.gameMoney -= item.price;
				}
				TItem owned = player.items.Find(i => i.dataID == buy.dataID);
				if (owned == null)
				{
					owned = new TItem { id = player.items.Count + 1, dataID = buy.dataID, untilAt = DateTimeOffset.UtcNow.AddYears(10).ToUnixTimeSeconds() };
					player.items.Add(owned);
				}
				owned.count++;
				if (Array.IndexOf(MINERAL_CHARGES, buy.dataID) >= 0)
				{
					player.gameMoney += item.param1;
				}
				else if (item.type == "pet")
				{
					player.pets.Add(new TPet { master = player.id, unitID = item.unit, name = buy.param2 });
				}
				else if (buy.dataID == RENAME && !string.IsNullOrEmpty(buy.param2))
				{
					player.name = buy.param2;
				}
				result.status = SUCCESS;
				result.message = string.Empty;
			}
			result.player = MyTPlayer(session);
			session.Send(Packet.Type.BuyItemResult, result);
		}

		// A skin that the player owns becomes the one in use; any other item is used up by one.
		void HandleUseItem(Session session, UseItem use)
		{
			Player player = session.player;
			UseItemResult result = new UseItemResult { status = FAILED, dataID = use.dataID };
			TItem owned = player != null ? player.items.Find(i => i.dataID == use.dataID && i.count > 0) : null;
			ShopItem item;
			if (owned == null || !shopItems.TryGetValue(use.dataID, out item))
			{
				result.message = "You do not have this item.";
			}
			else
			{
				if (item.type == "humanskin")
				{
					player.humanAvatarID = item.unit;
				}
				else if (item.type == "oniskin")
				{
					player.oniAvatarID = item.unit;
				}
				else
				{
					owned.count--;
				}
				result.status = SUCCESS;
				result.message = string.Empty;
			}
			result.player = MyTPlayer(session);
			session.Send(Packet.Type.UseItemResult, result);
		}

		// A skin taken off: the player is back in the basic one (no skin id).
		void HandleUnequipItem(Session session, UnequipItem unequip)
		{
			Player player = session.player;
			ShopItem item;
			if (player != null && shopItems.TryGetValue(unequip.dataID, out item))
			{
				if (item.type == "humanskin" && player.humanAvatarID == item.unit)
				{
					player.humanAvatarID = 0;
				}
				else if (item.type == "oniskin" && player.oniAvatarID == item.unit)
				{
					player.oniAvatarID = 0;
				}
			}
			session.Send(Packet.Type.UnequipItemResult, new UnequipItemResult { status = SUCCESS, message = string.Empty, player = MyTPlayer(session) });
		}

		void HandlePetRename(Session session, PetRename rename)
		{
			Player player = session.player;
			TPet pet = player != null ? player.pets.Find(p => p.unitID == rename.unitID) : null;
			if (pet == null || string.IsNullOrEmpty(rename.name))
			{
				session.Send(Packet.Type.PetRenameResult, new PetRenameResult { status = FAILED, message = "You do not have this pet." });
				return;
			}
			string refusal = NameRefusal(rename.name);
			if (refusal != null)
			{
				session.Send(Packet.Type.PetRenameResult, new PetRenameResult { status = FAILED, message = refusal });
				return;
			}
			pet.name = rename.name;
			session.Send(Packet.Type.PetRenameResult, new PetRenameResult { status = SUCCESS, message = string.Empty, player = MyTPlayer(session) });
		}

		// A new name (the player's or a pet's) is refused as at sign-up: one that a player holds, or one holding a bad word.
		string NameRefusal(string name)
		{
			if (world.FindByName(name) != null)
			{
				return "This nickname is already in use.";
			}
			return World.IsBadName(name) ? "This nickname cannot be used." : null;
		}

		void HandleSellItem(Session session, SellItem sell)
		{
			Player player = session.player;
			TItem owned = player != null ? player.items.Find(i => i.id == sell.idx && i.count >= sell.count) : null;
			if (owned == null)
			{
				session.Send(Packet.Type.SellItemResult, new SellItemResult { status = FAILED, message = "You do not have this item." });
				return;
			}
			owned.count -= sell.count;
			session.Send(Packet.Type.SellItemResult, new SellItemResult { status = SUCCESS, message = string.Empty });
		}
	}
}
