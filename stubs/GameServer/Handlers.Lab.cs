// Stand-in for the game server (the real one is not available here): the lab, priced by the client's own lab.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using sylefen;

namespace GameServer
{
	public partial class Handlers
	{
		// lab.xml's levels: Level -> (RequiredMineral, RequiredTime, TimeReducePrice, ImmediateUpgradePrice).
		static readonly Dictionary<int, int[]> labLevels = ReadLabLevels();

		static Dictionary<int, int[]> ReadLabLevels()
		{
			Dictionary<int, int[]> levels = new Dictionary<int, int[]>();
			string file = Path.Combine(AppContext.BaseDirectory, "lab.xml");
			if (!File.Exists(file))
			{
				return levels;
			}
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			foreach (XmlNode lab in doc.SelectNodes("Data/Lab"))
			{
				levels[int.Parse(lab["Level"].InnerText)] = new[] {
					int.Parse(lab["RequiredMineral"].InnerText), int.Parse(lab["RequiredTime"].InnerText),
					int.Parse(lab["TimeReducePrice"].InnerText), int.Parse(lab["ImmediateUpgradePrice"].InnerText) };
			}
			return levels;
		}

		static TLab LabOf(Player player)
		{
			if (player.lab == null)
			{
				player.lab = new TLab { level = 1, status = (int)TLab.Status.DEFAULT };
			}
			return player.lab;
		}

		void HandleLabQueryInfo(Session session)
		{
			if (session.player != null)
			{
				session.Send(Packet.Type.LabQueryInfoResult, new LabQueryInfoResult { lab = LabOf(session.player) });
			}
		}

		void HandleLabRequest(Session session, LabRequest request)
		{
			Player player = session.player;
			if (player == null)
			{
				return;
			}
			TLab lab = LabOf(player);
			int[] level, next;
			labLevels.TryGetValue(lab.level, out level);
			labLevels.TryGetValue(lab.level + 1, out next);

			// what the request costs (minerals, gas) and the lab it leaves
			int mineral = 0, gas = 0, status = lab.status, completeTime = lab.completeTime, newLevel = lab.level;
			switch ((LabRequest.Type)request.type)
			{
			case LabRequest.Type.RESEARCH:
				status = (int)TLab.Status.RESEARCHING;
				completeTime = level != null ? level[1] : 0;
				break;
			case LabRequest.Type.RESEARCH_IMMEDIATE:
				gas = lab.reresearchPrice;
				status = (int)TLab.Status.RESEARCHING;
				completeTime = level != null ? level[1] : 0;
				break;
			case LabRequest.Type.REDUCE_RESEARCH_TIME:
				gas = level != null ? level[2] : 0;
				status = (int)TLab.Status.WAITING;
				completeTime = 0;
				break;
			case LabRequest.Type.LEVEL_UP:
			case LabRequest.Type.LEVEL_UP_IMMEDIATE:
				if (next == null)
				{
					session.Send(Packet.Type.LabResult, new LabResult { status = FAILED, message = "The lab is at its highest level.", lab = lab });
					return;
				}
				bool immediate = request.type == (int)LabRequest.Type.LEVEL_UP_IMMEDIATE;
				mineral = immediate ? 0 : next[0];
				gas = immediate ? next[3] : 0;
				status = immediate ? (int)TLab.Status.DEFAULT : (int)TLab.Status.UPGRADING;
				completeTime = immediate ? 0 : next[1];
				newLevel = immediate ? lab.level + 1 : lab.level;
				break;
			default:
				session.Send(Packet.Type.LabResult, new LabResult { status = FAILED, message = "This cannot be bought here.", lab = lab });
				return;
			}

			if (player.gameMoney < mineral || player.cashMoney < gas)
			{
				session.Send(Packet.Type.LabResult, new LabResult { status = FAILED, message = PurchaseRefusal(null), lab = lab });
				return;
			}
			player.gameMoney -= mineral;
			player.cashMoney -= gas;
			lab.status = status;
			lab.completeTime = completeTime;
			lab.level = newLevel;
			session.Send(Packet.Type.LabResult, new LabResult { status = SUCCESS, message = string.Empty, lab = lab });
			if (mineral + gas > 0)
			{
				session.Send(Packet.Type.PlayerUpdated, new PlayerUpdated { player = player.ToTPlayer() });
			}
		}
	}
}
