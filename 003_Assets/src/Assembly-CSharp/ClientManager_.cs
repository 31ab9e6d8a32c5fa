public class ClientManager
{
	public enum ClientType { LOBBY, GAME, CHAT }

	// Singleton
	private static ClientManager _singleton = new ClientManager();
	public static ClientManager Get() { return _singleton; }
	private ClientManager()
	{
	}

	private GameClient lobbyClient = new GameClient(ClientType.LOBBY);
	private GameClient gameClient = new GameClient(ClientType.GAME);
	private GameClient chatClient = new GameClient(ClientType.CHAT);

	private GameClient GetGameClient(ClientType type)
	{
		switch (type) {
		case ClientType.LOBBY:
			return lobbyClient;
		case ClientType.GAME:
			return gameClient;
		case ClientType.CHAT:
			return chatClient;
		default:
			return null;
		}
	}

	public void AddListener(EventListener listener)
	{
		gameClient.addListener (listener);
		lobbyClient.addListener (listener);
		chatClient.addListener (listener);
	}

	public void RemoveListener(EventListener listener)
	{
		gameClient.removeListener (listener);
		lobbyClient.removeListener (listener);
		chatClient.removeListener (listener);
	}

	public void LateUpdate()
	{
		gameClient.LateUpdate ();
		lobbyClient.LateUpdate ();
		chatClient.LateUpdate ();
	}

	public static void ConnectLobby(string address, int port)
	{
		Get().lobbyClient.close ();
		Get().lobbyClient.connect (address, port);
	}

	public static void ConnectGame(string address, int port)
	{
		Get().gameClient.close ();
		Get().gameClient.connect (address, port);
	}

	public static void SendPacket(sylefen.Packet.Type packetType, ProtoBuf.IExtensible ext)
	{
		var packet = new sylefen.Packet { type = packetType };
		Utility.AppendValue(packet, ext);
		SendPacket(packet);
	}

	public static void SendPacket(sylefen.Packet p, bool withTime = true)
	{
		GameClient client;
		if (GameManager.Get ().useGameServer)
			client = GetClient (p.type);
		else
			client = Get ().lobbyClient;
		client.sendPacket (p, withTime, false);
	}

	public static void Close()
	{
		Get().gameClient.close();
		Get().lobbyClient.close();
		Get().chatClient.close();
	}

	private static GameClient GetClient(sylefen.Packet.Type type)
	{
		switch (type) 
		{
		case sylefen.Packet.Type.JwtToken:						// 100
		case sylefen.Packet.Type.AccountBanInfo:					// 101
		case sylefen.Packet.Type.CancelEnterQueue:				// 121
		case sylefen.Packet.Type.NotifyQueue:					// 122
		case sylefen.Packet.Type.MatchResult:					// 123
		case sylefen.Packet.Type.ProceedMatch:					// 124
		case sylefen.Packet.Type.AcceptMatch:					// 125
		case sylefen.Packet.Type.EndMatch:						// 126
		case sylefen.Packet.Type.FriendlyMatchCommand:			// 127
		case sylefen.Packet.Type.FriendlyMatchList:				// 128
		case sylefen.Packet.Type.NotifyMailEvent:				// 136
		case sylefen.Packet.Type.MailListReqEvent:				// 137
		case sylefen.Packet.Type.ReadMailReqEvent:				// 138
		case sylefen.Packet.Type.AchievementDataReq:				// 143
		case sylefen.Packet.Type.AchievementNotifyEvent:			// 144
		case sylefen.Packet.Type.AchievementClearReq:			// 145
		case sylefen.Packet.Type.AchievementRewardReq:			// 146
		case sylefen.Packet.Type.PurchaseEnergy:					// 149
		case sylefen.Packet.Type.PurchaseFta:					// 150
		case sylefen.Packet.Type.DailyPurchaseInfo:				// 152
		case sylefen.Packet.Type.ConsumeDailyItem:				// 153
		case sylefen.Packet.Type.BroadcastDailyItemInfo:			// 154
		case sylefen.Packet.Type.BroadcastDailyPassInfo:			// 155
		case sylefen.Packet.Type.DailyQuestInformation:			// 158
		case sylefen.Packet.Type.DailyQuestCompleted:			// 159
		case sylefen.Packet.Type.DailyMatchInformation:			// 161
		case sylefen.Packet.Type.SeasonMatchInformation:			// 162
		case sylefen.Packet.Type.SeasonMatchMercenaryRewardReq:	// 163
		case sylefen.Packet.Type.NoticeBoardListReq:				// 164
		case sylefen.Packet.Type.NoticeBoardOverviewReq:			// 165
		case sylefen.Packet.Type.PopupSchedule:					// 166
		case sylefen.Packet.Type.MuteChatStartEvent:				// 167
		case sylefen.Packet.Type.MuteChatEndEvent:				// 168
		case sylefen.Packet.Type.ReadTicketMail:					// 169
		case sylefen.Packet.Type.ExchangeCashCoupon:				// 170
		case sylefen.Packet.Type.OpenMonthlyMission:				// 171
		case sylefen.Packet.Type.MonthlyMissionComplete:			// 172
		case sylefen.Packet.Type.MonthlyWeeklyQuestState:		// 173
		case sylefen.Packet.Type.UseQuickKill:					// 175
		case sylefen.Packet.Type.UpgradeQuickKill:				// 176
		case sylefen.Packet.Type.PreviousSMR_Test:				// 180
		case sylefen.Packet.Type.CurrentSMR_Test:				// 181
		case sylefen.Packet.Type.SendRecordToQuest:				// 182
		case sylefen.Packet.Type.OpenNintendoBoard:				// 183
		case sylefen.Packet.Type.ShopPurchase:					// 185
		case sylefen.Packet.Type.ChangeMercenaries:				// 186
		case sylefen.Packet.Type.ProceedSeasonMatch:				// 188
		case sylefen.Packet.Type.SingleMatchChanceCount:			// 189
		case sylefen.Packet.Type.StageInformation:				// 190
		case sylefen.Packet.Type.StageAccessReq:					// 191
		case sylefen.Packet.Type.ClearStage:						// 192
		case sylefen.Packet.Type.UseMercenaryBoost:				// 193
		case sylefen.Packet.Type.ConsumeMatchTicket:				// 194
		case sylefen.Packet.Type.GiantComplete:					// 195
		case sylefen.Packet.Type.StageInformationReady:			// 196
		case sylefen.Packet.Type.GetSubPush:						// 197
		case sylefen.Packet.Type.GameEntered:					// 200
		case sylefen.Packet.Type.GameAccepted:					// 201
		case sylefen.Packet.Type.Snapshot:						// 202
		case sylefen.Packet.Type.StageSnapShot:					// 203
		case sylefen.Packet.Type.GainStrStat:					// 211
		case sylefen.Packet.Type.GainDexGold:					// 212
		case sylefen.Packet.Type.GainDexStat:					// 213
		case sylefen.Packet.Type.GainIntEnergy:					// 214
		case sylefen.Packet.Type.GainIntStat:					// 215
		case sylefen.Packet.Type.GetWis:							// 216
		case sylefen.Packet.Type.GetAbsWis:						// 217
		case sylefen.Packet.Type.GetRuby:						// 218
		case sylefen.Packet.Type.GameFinished:					// 237
		case sylefen.Packet.Type.ChangeQueueInfo:				// 238
		case sylefen.Packet.Type.ChangeReadyInfo:				// 239
		case sylefen.Packet.Type.ExitStage:						// 242
		case sylefen.Packet.Type.ExitGame:						// 243
		case sylefen.Packet.Type.ExitPvP:						// 244
		case sylefen.Packet.Type.ExitLC:							// 245
		case sylefen.Packet.Type.JwtTokenRenewal:				// 246
		case sylefen.Packet.Type.NotifyMigration:				// 247
		case sylefen.Packet.Type.GainChestGold:					// 253
		case sylefen.Packet.Type.GainChestRuby:					// 254
		case sylefen.Packet.Type.GainChestItem1:					// 255
		case sylefen.Packet.Type.GainChestItem2:					// 256
		case sylefen.Packet.Type.GainChestEnergy:				// 257
		case sylefen.Packet.Type.Lp_ActivationComplete:			// 258
		case sylefen.Packet.Type.BroadcastChestOpen:				// 259
		case sylefen.Packet.Type.BroadcastLchatOpen:				// 260
		case sylefen.Packet.Type.BroadcastQueue:					// 261
		case sylefen.Packet.Type.StartGate:						// 262
		case sylefen.Packet.Type.GateInfo:						// 263
		case sylefen.Packet.Type.GateBlow:						// 264
		case sylefen.Packet.Type.GateDestroy:					// 265
		case sylefen.Packet.Type.RankingReq:						// 270
		case sylefen.Packet.Type.RankingRes:						// 271
		case sylefen.Packet.Type.SaveDuelStats:					// 275
		case sylefen.Packet.Type.SaveItemChangeStats:			// 276
		case sylefen.Packet.Type.SaveEnergyUsage:				// 277
		case sylefen.Packet.Type.SaveGetEnergyStats:				// 278
		case sylefen.Packet.Type.CsGetCsItemQna:					// 282
		case sylefen.Packet.Type.CsPostItem:						// 283
		case sylefen.Packet.Type.InvitePartyReq:					// 286
		case sylefen.Packet.Type.InvitePartyRes:					// 287
		case sylefen.Packet.Type.DigitRoulleteCount:				// 294
		case sylefen.Packet.Type.DigitRoulleteResult:			// 295
			return Get ().lobbyClient;

		case sylefen.Packet.Type.CheckTutorial:					// 102
		case sylefen.Packet.Type.SkipTutorial:					// 103
		case sylefen.Packet.Type.FailTutorial:					// 104
		case sylefen.Packet.Type.CompleteTutorial:				// 105
		case sylefen.Packet.Type.CheckRollingMessage:			// 107
		case sylefen.Packet.Type.ReadRollingMessage:				// 108
		case sylefen.Packet.Type.RollingMessage:					// 109
		case sylefen.Packet.Type.FlagEvent:						// 110
		case sylefen.Packet.Type.KakaoSignupRewardEvent:			// 112
		case sylefen.Packet.Type.MercenaryDrawEvent:				// 113
		case sylefen.Packet.Type.MercenaryDrawResultEvent:		// 114
		case sylefen.Packet.Type.EnterQueue:						// 120
		case sylefen.Packet.Type.RefreshEnergyRequest:			// 131
		case sylefen.Packet.Type.ResetSkill:						// 134
		case sylefen.Packet.Type.SettingsResetSkillReq:			// 135
		case sylefen.Packet.Type.ReceiveMailReqEvent:			// 139
		case sylefen.Packet.Type.DevMessageBroadcast:			// 140
		case sylefen.Packet.Type.FlagListReq:					// 141
		case sylefen.Packet.Type.AlertMessage:					// 142
		case sylefen.Packet.Type.PurchaseRuby:					// 147
		case sylefen.Packet.Type.PurchaseGold:					// 148
		case sylefen.Packet.Type.PurchaseMercenary:				// 151
		case sylefen.Packet.Type.NewLevelUp:						// 156
		case sylefen.Packet.Type.LoginReward:					// 157
		case sylefen.Packet.Type.WeeklyQuestReward:				// 174
		case sylefen.Packet.Type.ProceedQuickKill:				// 179
		case sylefen.Packet.Type.TutorialSeasonMatch:			// 187
		case sylefen.Packet.Type.UpdateSubPush:					// 198
		case sylefen.Packet.Type.EditDeck:						// 199
		case sylefen.Packet.Type.MercenaryAttack:				// 206
		case sylefen.Packet.Type.SmiteCost:						// 207
		case sylefen.Packet.Type.MercenaryResult:				// 208
		case sylefen.Packet.Type.MercenaryState:					// 209
		case sylefen.Packet.Type.GainStrRuby:					// 210
		case sylefen.Packet.Type.GetGold:						// 219
		case sylefen.Packet.Type.LoseGold:						// 220
		case sylefen.Packet.Type.GetEnergy:						// 221
		case sylefen.Packet.Type.GetCombatGauge:					// 222
		case sylefen.Packet.Type.ChangeTeam:						// 223
		case sylefen.Packet.Type.GetJobExp:						// 224
		case sylefen.Packet.Type.ActivateCombatGauge:			// 225
		case sylefen.Packet.Type.GainExp:						// 226
		case sylefen.Packet.Type.GainLevel:						// 227
		case sylefen.Packet.Type.GainPassiveExp:					// 228
		case sylefen.Packet.Type.LevelUp:						// 229
		case sylefen.Packet.Type.LevelUpMercenary:				// 230
		case sylefen.Packet.Type.LevelUpSkill:					// 231
		case sylefen.Packet.Type.GetItem:						// 232
		case sylefen.Packet.Type.ChangeItem:						// 233
		case sylefen.Packet.Type.EquipItem:						// 234
		case sylefen.Packet.Type.UnequipItem:					// 235
		case sylefen.Packet.Type.SurrenderDuel:					// 236
		case sylefen.Packet.Type.ExitQueue:						// 240
		case sylefen.Packet.Type.ExitDuel:						// 241
		case sylefen.Packet.Type.BroadcastParty:					// 248
		case sylefen.Packet.Type.SpawnChest:						// 249
		case sylefen.Packet.Type.ChestReq:						// 250
		case sylefen.Packet.Type.UnlockChest:					// 251
		case sylefen.Packet.Type.ChestResult:					// 252
		case sylefen.Packet.Type.EnterChatChannel:				// 266
		case sylefen.Packet.Type.EnterChatChannelResult:			// 267
		case sylefen.Packet.Type.LeaveChatChannel:				// 268
		case sylefen.Packet.Type.SendChatPacket:					// 269
		case sylefen.Packet.Type.QuestLevelUp:					// 272
		case sylefen.Packet.Type.MissionCompleted:				// 273
		case sylefen.Packet.Type.QuestsCompleted:				// 274
		case sylefen.Packet.Type.CsGetMyInfo:					// 279
		case sylefen.Packet.Type.CsGetCsList:					// 280
		case sylefen.Packet.Type.CsGetCsItemList:				// 281
		case sylefen.Packet.Type.EnterChannel:					// 284
		case sylefen.Packet.Type.DrawResult:						// 288
		case sylefen.Packet.Type.OverviewMercenaryJob:			// 291
		case sylefen.Packet.Type.UpdateUserStatus:				// 292
		case sylefen.Packet.Type.OctDailyQuestInformation:		// 293
		case sylefen.Packet.Type.CheckDigitRoulleteCount:		// 296
		case sylefen.Packet.Type.ExpireRoulletteTicket:			// 297
			return Get ().gameClient;

		case sylefen.Packet.Type.TutorialReward:					// 106
		case sylefen.Packet.Type.BuyMercenaryEvent:				// 111
		case sylefen.Packet.Type.SeasonQuestListReq:				// 160
		case sylefen.Packet.Type.QuickKillList:					// 177
		case sylefen.Packet.Type.AutoKillInformation:			// 178
		case sylefen.Packet.Type.PurchaseNX:						// 184
		case sylefen.Packet.Type.LoadSceneComplete:				// 204
		case sylefen.Packet.Type.Ready:							// 205
		case sylefen.Packet.Type.ProhibitChatNotify:				// 285
		case sylefen.Packet.Type.RequestDrawRes:					// 289
		case sylefen.Packet.Type.UpdateStatsForSeasonMatch:		// 290
			if (GameManager.Get ().currentScene is Scene_Game)
				return Get ().gameClient;
			return Get ().lobbyClient;

		case sylefen.Packet.Type.UseMercenary:					// 115
		case sylefen.Packet.Type.UnuseMercenary:					// 116
		case sylefen.Packet.Type.UnuseAllMercenary:				// 117
		case sylefen.Packet.Type.UnuseMercenaryFormation:		// 118
		case sylefen.Packet.Type.WaitingMatchMakingNotifyEvent:	// 119
		case sylefen.Packet.Type.UpgradeMercenary:				// 129
		case sylefen.Packet.Type.UpgradeSkill:					// 130
		case sylefen.Packet.Type.RefreshComplete:				// 132
		case sylefen.Packet.Type.EnergyCreatedBy:				// 133
			return null;
		}
		return null;
	}
}
