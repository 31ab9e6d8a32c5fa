using System;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class SyleFenSerializer : TypeModel {
	private static sylefen.Packet.Type Read(sylefen.Packet.Type value, ProtoReader source)
	{
		sylefen.Packet.Type result = default(sylefen.Packet.Type);
		int num = source.ReadInt32();
		switch (num)
		{
			case 100: result = sylefen.Packet.Type.MsgPetNameColor; break;
			case 101: result = sylefen.Packet.Type.MsgPetNameColorResult; break;
			case 102: result = sylefen.Packet.Type.MsgPetRename; break;
			case 103: result = sylefen.Packet.Type.MsgPetRenameResult; break;
			case 104: result = sylefen.Packet.Type.MsgPetUserCount; break;
			case 105: result = sylefen.Packet.Type.MsgPetUserCountResult; break;
			case 106: result = sylefen.Packet.Type.MsgPetUserList; break;
			case 107: result = sylefen.Packet.Type.MsgPetUserListResult; break;
			case 108: result = sylefen.Packet.Type.MsgPetRate; break;
			case 109: result = sylefen.Packet.Type.MsgPetRateResult; break;
			case 110: result = sylefen.Packet.Type.MsgPetRecentRateList; break;
			case 111: result = sylefen.Packet.Type.MsgPetRecentRateListResult; break;
			case 112: result = sylefen.Packet.Type.MsgPetLeaveDelete; break;
			case 113: result = sylefen.Packet.Type.MsgPetLeaveDeleteResult; break;
			case 114: result = sylefen.Packet.Type.MsgPetLowPotion; break;
			case 120: result = sylefen.Packet.Type.MsgPetUpdateStatus; break;
			case 121: result = sylefen.Packet.Type.MsgPetUpdateStatusResult; break;
			case 122: result = sylefen.Packet.Type.MsgPetCall; break;
			case 123: result = sylefen.Packet.Type.MsgPetCallResult; break;
			case 124: result = sylefen.Packet.Type.MsgPetAction; break;
			case 125: result = sylefen.Packet.Type.MsgPetActionResult; break;
			case 126: result = sylefen.Packet.Type.MsgPetFusion; break;
			case 127: result = sylefen.Packet.Type.MsgPetFusionResult; break;
			case 128: result = sylefen.Packet.Type.MsgPetLearnSkill; break;
			case 131: result = sylefen.Packet.Type.MsgPetConditionRate; break;
			case 134: result = sylefen.Packet.Type.MsgFieldPetHp; break;
			case 135: result = sylefen.Packet.Type.MsgFieldPetStatus; break;
			case 136: result = sylefen.Packet.Type.MsgFieldPetFood; break;
			case 137: result = sylefen.Packet.Type.MsgFieldPetMaxHP; break;
			case 138: result = sylefen.Packet.Type.MsgFieldPetMaxMP; break;
			case 139: result = sylefen.Packet.Type.MsgFieldPetMaxWP; break;
			case 140: result = sylefen.Packet.Type.MsgFieldPetFusionFactor; break;
			case 141: result = sylefen.Packet.Type.MsgFieldPetStatusUpdate; break;
			case 142: result = sylefen.Packet.Type.MsgFieldPetMID; break;
			case 143: result = sylefen.Packet.Type.MsgFieldPetSlotFood; break;
			case 144: result = sylefen.Packet.Type.MsgFieldPetMaxSlotFood; break;
			case 145: result = sylefen.Packet.Type.MsgFieldPetExpression; break;
			case 146: result = sylefen.Packet.Type.MsgFieldPetSpeed; break;
			case 147: result = sylefen.Packet.Type.MsgFieldPetCallToOwner; break;
			case 148: result = sylefen.Packet.Type.MsgFieldPetUID; break;
			case 149: result = sylefen.Packet.Type.MsgFieldPetName; break;
			case 150: result = sylefen.Packet.Type.MsgFieldPetFusionGauge; break;
			case 151: result = sylefen.Packet.Type.MsgFieldPetZero; break;
			case 152: result = sylefen.Packet.Type.MsgFieldPetColor; break;
			case 153: result = sylefen.Packet.Type.MsgFieldPetRateIndex; break;
			case 154: result = sylefen.Packet.Type.MsgFieldPetAI; break;
			case 155: result = sylefen.Packet.Type.MsgFieldPetShowPercent; break;
			case 156: result = sylefen.Packet.Type.MsgFieldPetStatusReverseFlag; break;
			case 157: result = sylefen.Packet.Type.MsgFieldPetSkillPoint; break;
			case 158: result = sylefen.Packet.Type.MsgFieldPetNextFusionLevel; break;
			case 159: result = sylefen.Packet.Type.MsgFieldPetNextFusionRange; break;
			case 160: result = sylefen.Packet.Type.MsgFieldPetLinkMixPower; break;
			case 161: result = sylefen.Packet.Type.MsgFieldPetLinkMixMagic; break;
			case 162: result = sylefen.Packet.Type.MsgFieldPetLinkMixHeal; break;
			case 163: result = sylefen.Packet.Type.MsgFieldPetLinkMixSpeed; break;
			case 164: result = sylefen.Packet.Type.MsgFieldPetLinkMixCritical; break;
			case 165: result = sylefen.Packet.Type.MsgFieldPetEtti; break;
			case 166: result = sylefen.Packet.Type.MsgFieldPetMagicAccuracy; break;
			case 167: result = sylefen.Packet.Type.MsgFieldPetCriticalDamage; break;
			case 168: result = sylefen.Packet.Type.MsgFieldPetEvasion; break;
			case 169: result = sylefen.Packet.Type.MsgFieldPetEvasionShield; break;
			case 170: result = sylefen.Packet.Type.MsgFieldPetHit; break;
			case 171: result = sylefen.Packet.Type.MsgFieldPetPoisonTolerance; break;
			case 172: result = sylefen.Packet.Type.MsgFieldPetHoldTolerance; break;
			case 173: result = sylefen.Packet.Type.MsgFieldPetSleepTolerance; break;
			case 174: result = sylefen.Packet.Type.MsgFieldPetStoneTolerance; break;
			case 175: result = sylefen.Packet.Type.MsgFieldPetMute; break;
			case 176: result = sylefen.Packet.Type.MsgFieldPetChaosTolerance; break;
			case 177: result = sylefen.Packet.Type.MsgFieldPetSealTolerance; break;
			case 178: result = sylefen.Packet.Type.MsgFieldPetLevelUp; break;
			case 179: result = sylefen.Packet.Type.MsgFieldPetSoul; break;
			case 180: result = sylefen.Packet.Type.MsgFieldPetSpiritInfusion; break;
			case 181: result = sylefen.Packet.Type.MsgFieldEndPetMID; break;
			case 182: result = sylefen.Packet.Type.MsgPetQU; break;
			case 183: result = sylefen.Packet.Type.MsgPetQuResult; break;
			case 184: result = sylefen.Packet.Type.PetSize; break;
			case 185: result = sylefen.Packet.Type.PetSizeResult; break;
			case 186: result = sylefen.Packet.Type.MsgRideInfo; break;
			case 187: result = sylefen.Packet.Type.MsgSoulCrack; break;
			case 188: result = sylefen.Packet.Type.MsgSoulCrackResult; break;
			case 189: result = sylefen.Packet.Type.MsgSoulCrackAck; break;
			case 190: result = sylefen.Packet.Type.MsgEnchantInfo; break;
			case 191: result = sylefen.Packet.Type.MsgIdentify; break;
			case 192: result = sylefen.Packet.Type.MsgIdentifyResult; break;
			case 193: result = sylefen.Packet.Type.MsgIdentifyInfoResult; break;
			case 194: result = sylefen.Packet.Type.MsgSetSetInfo; break;
			case 195: result = sylefen.Packet.Type.MsgUpgradeCommon; break;
			case 196: result = sylefen.Packet.Type.MsgUpgradeCommonResult; break;
			case 197: result = sylefen.Packet.Type.MsgUpgradeCommonInfoResult; break;
			case 198: result = sylefen.Packet.Type.MsgAttrInfo; break;
			case 199: result = sylefen.Packet.Type.MsgAttrSpend; break;
			case 200: result = sylefen.Packet.Type.MsgAttrSpendResult; break;
			case 201: result = sylefen.Packet.Type.MsgAttrStatus; break;
			case 202: result = sylefen.Packet.Type.MsgAttrStatusResult; break;
			case 203: result = sylefen.Packet.Type.MsgBossInfo; break;
			case 204: result = sylefen.Packet.Type.MsgBossInfoResult; break;
			case 205: result = sylefen.Packet.Type.MsgBossSpawn; break;
			case 206: result = sylefen.Packet.Type.MsgBossTeleport; break;
			case 207: result = sylefen.Packet.Type.MsgBossTeleportResult; break;
			case 208: result = sylefen.Packet.Type.MsgMTP; break;
			case 209: result = sylefen.Packet.Type.MsgMTPResult; break;
			case 210: result = sylefen.Packet.Type.MsgMTPTeleportInfo; break;
			case 211: result = sylefen.Packet.Type.MsgOldPickUpItem; break;
			case 216: result = sylefen.Packet.Type.MsgOtherProfileResult; break;
			case 212: result = sylefen.Packet.Type.MsgThanksMessageInfo; break;
			case 213: result = sylefen.Packet.Type.MsgThanksMessageOk; break;
			case 214: result = sylefen.Packet.Type.MsgThanksMessageNo; break;
			case 215: result = sylefen.Packet.Type.MsgThanksMessageSendChoice; break;
			case 217: result = sylefen.Packet.Type.MsgRebirthInfo; break;
			case 218: result = sylefen.Packet.Type.MsgRebirth; break;
			case 219: result = sylefen.Packet.Type.MsgRebirthResult; break;
			case 220: result = sylefen.Packet.Type.MsgRebirthShop; break;
			case 221: result = sylefen.Packet.Type.MsgRebirthShopResult; break;
			case 222: result = sylefen.Packet.Type.MsgSpellTreeMainInfo; break;
			case 223: result = sylefen.Packet.Type.MsgSpellTreeMainInfoResult; break;
			case 224: result = sylefen.Packet.Type.MsgSpellTreeMainDetailInfo; break;
			case 225: result = sylefen.Packet.Type.MsgSpellTreeMainDetailInfoResult; break;
			case 226: result = sylefen.Packet.Type.MsgSpellTreeMainLearn; break;
			case 227: result = sylefen.Packet.Type.MsgSpellTreeMainLearnResult; break;
			case 228: result = sylefen.Packet.Type.MsgSpellTreeDragonInfo; break;
			case 229: result = sylefen.Packet.Type.MsgSpellTreeDragonInfoResult; break;
			case 230: result = sylefen.Packet.Type.MsgSpellTreeDragonDetailInfo; break;
			case 231: result = sylefen.Packet.Type.MsgSpellTreeDragonDetailInfoResult; break;
			case 232: result = sylefen.Packet.Type.MsgSpellTreeDragonLearn; break;
			case 233: result = sylefen.Packet.Type.MsgSpellTreeDragonLearnResult; break;
			case 234: result = sylefen.Packet.Type.MsgSpellTreeByForce; break;
			case 235: result = sylefen.Packet.Type.MsgSpellTreeByForceResult; break;
			case 236: result = sylefen.Packet.Type.MsgSpellTreeController; break;
			case 237: result = sylefen.Packet.Type.MsgSpellTreeControllerResult; break;
			case 238: result = sylefen.Packet.Type.MsgQuestSetList; break;
			case 239: result = sylefen.Packet.Type.MsgQuestSetListResult; break;
			case 240: result = sylefen.Packet.Type.MsgQuestSetReward; break;
			case 241: result = sylefen.Packet.Type.MsgQuestSetRewardResult; break;
			case 242: result = sylefen.Packet.Type.MsgQuestSetCancel; break;
			case 243: result = sylefen.Packet.Type.MsgDiceFortuneTellingList; break;
			case 244: result = sylefen.Packet.Type.MsgDiceFortuneTellingListResult; break;
			case 245: result = sylefen.Packet.Type.MsgDiceFortuneTellingChoice; break;
			case 246: result = sylefen.Packet.Type.MsgDiceFortuneTellingReward; break;
			case 247: result = sylefen.Packet.Type.MsgDiceFortuneTellingRewardResult; break;
			case 248: result = sylefen.Packet.Type.MsgAstrologyUpdate; break;
			case 249: result = sylefen.Packet.Type.MsgAstrologyUpdateResult; break;
			case 250: result = sylefen.Packet.Type.MsgAstrologyCancel; break;
			case 251: result = sylefen.Packet.Type.MsgAstrologyReward; break;
			case 252: result = sylefen.Packet.Type.MsgAstrologyRewardResult; break;
			case 253: result = sylefen.Packet.Type.MsgDailyStatisticsInfo; break;
			case 254: result = sylefen.Packet.Type.MsgDailyStatisticsInfoResult; break;
			case 255: result = sylefen.Packet.Type.MsgDailyStatisticsReward; break;
			case 256: result = sylefen.Packet.Type.MsgDailyStatisticsRewardResult; break;
			case 257: result = sylefen.Packet.Type.MsgSpellQuickList; break;
			case 258: result = sylefen.Packet.Type.MsgSpellQuickListResult; break;
			case 259: result = sylefen.Packet.Type.MsgSpellQuickListAdd; break;
			case 260: result = sylefen.Packet.Type.MsgSpellQuickListAddResult; break;
			case 261: result = sylefen.Packet.Type.MsgSpellQuickListDel; break;
			case 262: result = sylefen.Packet.Type.MsgSpellQuickListDelResult; break;
			case 263: result = sylefen.Packet.Type.MsgOpenCashShop; break;
			case 264: result = sylefen.Packet.Type.MsgOpenCashShopReult; break;
			case 265: result = sylefen.Packet.Type.MsgDailyStatisticsQuestList; break;
			case 266: result = sylefen.Packet.Type.MsgDailyStatisticsQuestListResult; break;
			case 267: result = sylefen.Packet.Type.MsgDailyStatisticsQuestCancel; break;
			case 268: result = sylefen.Packet.Type.MsgJoinGiftEventList; break;
			case 269: result = sylefen.Packet.Type.MsgJoinGiftEventListResult; break;
			case 270: result = sylefen.Packet.Type.MsgJoinGiftEventGet; break;
			case 271: result = sylefen.Packet.Type.MsgJoinGiftEventGetResult; break;
			case 272: result = sylefen.Packet.Type.MsgWorldRanking; break;
			case 273: result = sylefen.Packet.Type.MsgWorldRankingResult; break;
			case 274: result = sylefen.Packet.Type.MsgPowerLevelingList; break;
			case 275: result = sylefen.Packet.Type.MsgPowerLevelingListResult; break;
			case 276: result = sylefen.Packet.Type.MsgPowerLevelingSet; break;
			case 277: result = sylefen.Packet.Type.MsgPowerLevelingSetResult; break;
			case 278: result = sylefen.Packet.Type.MsgMaximumPower; break;
			case 279: result = sylefen.Packet.Type.MsgMaximumPowerResult; break;
			case 280: result = sylefen.Packet.Type.MsgGuidSearch; break;
			case 281: result = sylefen.Packet.Type.MsgGuidSearchResult; break;
			case 282: result = sylefen.Packet.Type.MsgGuidSearchEnd; break;
			case 283: result = sylefen.Packet.Type.MsgExpItemInfo; break;
			case 284: result = sylefen.Packet.Type.MsgExpItemInfoResult; break;
			case 285: result = sylefen.Packet.Type.MsgExpItemUse; break;
			case 286: result = sylefen.Packet.Type.MsgExpItemUseResult; break;
			case 287: result = sylefen.Packet.Type.MsgExpItemQuestList; break;
			case 288: result = sylefen.Packet.Type.MsgExpItemQuestListResult; break;
			case 289: result = sylefen.Packet.Type.MsgExpItemQuestFinish; break;
			case 290: result = sylefen.Packet.Type.MsgExpItemQuestFinishResult; break;
			case 291: result = sylefen.Packet.Type.MsgExpItemQuestCancel; break;
			case 292: result = sylefen.Packet.Type.MsgLastRankingList; break;
			case 293: result = sylefen.Packet.Type.MsgLastRankingListResult; break;
			case 294: result = sylefen.Packet.Type.MsgLastRankingReward; break;
			case 295: result = sylefen.Packet.Type.MsgLastRankingRewardResult; break;
			case 296: result = sylefen.Packet.Type.MsgEnchantInfoResult; break;
			case 297: result = sylefen.Packet.Type.MsgEnchantStrengthening; break;
			case 298: result = sylefen.Packet.Type.MsgEnchantStrengtheningResult; break;
			case 300: result = sylefen.Packet.Type.MsgBuyNPC; break;
			default:
				source.ThrowEnumException(typeof(sylefen.Packet.Type), num);
				break;
		}
		return result;
	}
	private static void Write(sylefen.PetAction value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
		switch (value)
		{
			case sylefen.PetAction.PetFollow:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case sylefen.PetAction.PetSit:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case sylefen.PetAction.PetEmote:
				ProtoWriter.WriteInt32(3, dest);
				break;
			case sylefen.PetAction.PetStop:
				ProtoWriter.WriteInt32(4, dest);
				break;
			case sylefen.PetAction.PetAttack:
				ProtoWriter.WriteInt32(5, dest);
				break;
			case sylefen.PetAction.PetMove:
				ProtoWriter.WriteInt32(6, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
		}
	}
	private static sylefen.PetAction Read(sylefen.PetAction value, ProtoReader source)
	{
		sylefen.PetAction result = default(sylefen.PetAction);
		int num = source.ReadInt32();
		switch (num)
		{
			case 1:
				result = sylefen.PetAction.PetFollow;
				break;
			case 2:
				result = sylefen.PetAction.PetSit;
				break;
			case 3:
				result = sylefen.PetAction.PetEmote;
				break;
			case 4:
				result = sylefen.PetAction.PetStop;
				break;
			case 5:
				result = sylefen.PetAction.PetAttack;
				break;
			case 6:
				result = sylefen.PetAction.PetMove;
				break;
			default:
				source.ThrowEnumException(typeof(sylefen.PetAction), num);
				break;
		}
		return result;
	}
	private static void Write(sylefen.PetNameColor obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(sylefen.PetNameColor))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.PetNameColor), obj.GetType());
		}
		int num = obj.unitID;
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
		ProtoWriter.WriteInt32(num, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static sylefen.PetNameColor Read(sylefen.PetNameColor obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColor petNameColor = new sylefen.PetNameColor();
					ProtoReader.NoteObject(petNameColor, source);
					obj = petNameColor;
				}
				obj.unitID = source.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				sylefen.PetNameColor petNameColor2 = new sylefen.PetNameColor();
				ProtoReader.NoteObject(petNameColor2, source);
				obj = petNameColor2;
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			sylefen.PetNameColor petNameColor3 = new sylefen.PetNameColor();
			ProtoReader.NoteObject(petNameColor3, source);
			obj = petNameColor3;
		}
		return obj;
	}
	private static void Write(sylefen.PetNameColorResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(sylefen.PetNameColorResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.PetNameColorResult), obj.GetType());
		}
		int num = obj.status;
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
		ProtoWriter.WriteInt32(num, dest);
		string text = obj.message;
		if (text != null)
		{
			if (!("" == text))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
		}
		sylefen.TPlayer tPlayer = obj.player;
		if (tPlayer != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			SubItemToken subItemToken = ProtoWriter.StartSubItem(tPlayer, dest);
			Write(tPlayer, dest);
			ProtoWriter.EndSubItem(subItemToken, dest);
		}
		int num2 = obj.colorID;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Varint, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		string text2 = obj.colorCode;
		if (text2 != null)
		{
			if (!("" == text2))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(text2, dest);
			}
		}
		int num3 = obj.unitID;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Varint, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static sylefen.PetNameColorResult Read(sylefen.PetNameColorResult obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult, source);
					obj = petNameColorResult;
				}
				obj.status = source.ReadInt32();
				continue;
			}
			if (num != 2)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult2 = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult2, source);
					obj = petNameColorResult2;
				}
				sylefen.PetNameColorResult target = obj;
				string text = source.ReadString();
				if (text != null)
				{
					target.message = text;
				}
				continue;
			}
			if (num != 3)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult3 = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult3, source);
					obj = petNameColorResult3;
				}
				sylefen.PetNameColorResult target2 = obj;
				sylefen.TPlayer tPlayer = obj.player;
				SubItemToken subItemToken = ProtoReader.StartSubItem(source);
				sylefen.TPlayer tPlayer2 = Read(tPlayer, source);
				ProtoReader.EndSubItem(subItemToken, source);
				if (tPlayer2 != null)
				{
					target2.player = tPlayer2;
				}
				continue;
			}
			if (num != 4)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult4 = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult4, source);
					obj = petNameColorResult4;
				}
				obj.colorID = source.ReadInt32();
				continue;
			}
			if (num != 5)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult5 = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult5, source);
					obj = petNameColorResult5;
				}
				sylefen.PetNameColorResult target3 = obj;
				string text2 = source.ReadString();
				if (text2 != null)
				{
					target3.colorCode = text2;
				}
				continue;
			}
			if (num != 6)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetNameColorResult petNameColorResult6 = new sylefen.PetNameColorResult();
					ProtoReader.NoteObject(petNameColorResult6, source);
					obj = petNameColorResult6;
				}
				obj.unitID = source.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				sylefen.PetNameColorResult petNameColorResult7 = new sylefen.PetNameColorResult();
				ProtoReader.NoteObject(petNameColorResult7, source);
				obj = petNameColorResult7;
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			sylefen.PetNameColorResult petNameColorResult8 = new sylefen.PetNameColorResult();
			ProtoReader.NoteObject(petNameColorResult8, source);
			obj = petNameColorResult8;
		}
		return obj;
	}
	private static void Write(sylefen.PetRename obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(sylefen.PetRename))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(sylefen.PetRename), obj.GetType());
		}
		int num = obj.unitID;
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
		ProtoWriter.WriteInt32(num, dest);
		string text = obj.name;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static sylefen.PetRename Read(sylefen.PetRename obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetRename petRename = new sylefen.PetRename();
					ProtoReader.NoteObject(petRename, source);
					obj = petRename;
				}
				obj.unitID = source.ReadInt32();
				continue;
			}
			if (num != 2)
			{
			}
			else
			{
				if (obj == null)
				{
					sylefen.PetRename petRename2 = new sylefen.PetRename();
					ProtoReader.NoteObject(petRename2, source);
					obj = petRename2;
				}
				sylefen.PetRename target = obj;
				string text = source.ReadString();
				if (text != null)
				{
					target.name = text;
				}
				continue;
			}
			if (obj == null)
			{
				sylefen.PetRename petRename3 = new sylefen.PetRename();
				ProtoReader.NoteObject(petRename3, source);
				obj = petRename3;
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			sylefen.PetRename petRename4 = new sylefen.PetRename();
			ProtoReader.NoteObject(petRename4, source);
			obj = petRename4;
		}
		return obj;
	}
}
