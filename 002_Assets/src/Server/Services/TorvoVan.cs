using System;
using sylefen;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed class TorvoVan : TypeModel
{
    private static Packet Read(Packet obj, ProtoReader reader)
    {
        Packet.Type value = default(Packet.Type);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            obj = new Packet();
                            ProtoReader.NoteObject(obj, reader);
                        }

                        Packet packet = obj;
                        int enumValue = reader.ReadInt32();
                        switch (enumValue)
                        {
                            case 100:
                                value = Packet.Type.setTime;
                                break;
                            case 101:
                                value = Packet.Type.setPos;
                                break;
                            case 102:
                                value = Packet.Type.killYourself;
                                break;
                            case 103:
                                value = Packet.Type.heal;
                                break;
                            case 104:
                                value = Packet.Type.dealDamage;
                                break;
                            case 105:
                                value = Packet.Type.niceKill;
                                break;
                            case 106:
                                value = Packet.Type.moveOnRoute;
                                break;
                            case 107:
                                value = Packet.Type.wallStatus;
                                break;
                            case 108:
                                value = Packet.Type.statusChanged;
                                break;
                            case 109:
                                value = Packet.Type.requestStatusType;
                                break;
                            case 110:
                                value = Packet.Type.receiveStatusType;
                                break;
                            case 111:
                                value = Packet.Type.logout;
                                break;
                            case 112:
                                value = Packet.Type.disconnect;
                                break;
                            case 113:
                                value = Packet.Type.login;
                                break;
                            case 114:
                                value = Packet.Type.generalInfo;
                                break;
                            case 120:
                                value = Packet.Type.slowerTanimation;
                                break;
                            case 121:
                                value = Packet.Type.stepHeavy;
                                break;
                            case 122:
                                value = Packet.Type.stepLight;
                                break;
                            case 123:
                                value = Packet.Type.acceptLevel;
                                break;
                            case 124:
                                value = Packet.Type.acceptPerk;
                                break;
                            case 125:
                                value = Packet.Type.updateCanModifyMap;
                                break;
                            case 126:
                                value = Packet.Type.updateMap;
                                break;
                            case 127:
                                value = Packet.Type.bankMessage;
                                break;
                            case 128:
                                value = Packet.Type.spawnResources;
                                break;
                            case 131:
                                value = Packet.Type.spawnEntity;
                                break;
                            case 134:
                                value = Packet.Type.requestSelf;
                                break;
                            case 135:
                                value = Packet.Type.requestIitemsAndResources;
                                break;
                            case 136:
                                value = Packet.Type.requestLevelInfo;
                                break;
                            case 137:
                                value = Packet.Type.requestProfile;
                                break;
                            case 138:
                                value = Packet.Type.sendSelf;
                                break;
                            case 139:
                                value = Packet.Type.sendIitemsAndResources;
                                break;
                            case 140:
                                value = Packet.Type.sendLevelInfo;
                                break;
                            case 141:
                                value = Packet.Type.sendProfile;
                                break;
                            case 142:
                                value = Packet.Type.sendNotifications;
                                break;
                            case 143:
                                value = Packet.Type.updateBlockMap;
                                break;
                            case 144:
                                value = Packet.Type.updateWallMap;
                                break;
                            case 145:
                                value = Packet.Type.stamina;
                                break;
                            case 146:
                                value = Packet.Type.freeze;
                                break;
                            case 147:
                                value = Packet.Type.poison;
                                break;
                            case 148:
                                value = Packet.Type.invincible;
                                break;
                            case 149:
                                value = Packet.Type.speed;
                                break;
                            case 150:
                                value = Packet.Type.updateObstructMap;
                                break;
                            case 151:
                                value = Packet.Type.requestStatusInfo;
                                break;
                            case 152:
                                value = Packet.Type.recieveStatusInfo;
                                break;
                            case 153:
                                value = Packet.Type.PingBeginCheck;
                                break;
                            case 154:
                                value = Packet.Type.PingCheck;
                                break;
                            case 155:
                                value = Packet.Type.deleteAllResources;
                                break;
                            case 156:
                                value = Packet.Type.performAction;
                                break;
                            case 157:
                                value = Packet.Type.requestStatus;
                                break;
                            case 158:
                                value = Packet.Type.receiveStatus;
                                break;
                            case 159:
                                value = Packet.Type.updateElementMap;
                                break;
                            case 160:
                                value = Packet.Type.honors;
                                break;
                            case 161:
                                value = Packet.Type.honorsInfo;
                                break;
                            case 162:
                                value = Packet.Type.SendLoginStats;
                                break;
                            case 163:
                                value = Packet.Type.Dominate;
                                break;
                            case 164:
                                value = Packet.Type.Notify;
                                break;
                            case 165:
                                value = Packet.Type.sendPreview;
                                break;
                            case 166:
                                value = Packet.Type.MatchMake;
                                break;
                            case 167:
                                value = Packet.Type.MatchAccept;
                                break;
                            case 168:
                                value = Packet.Type.MatchOpponent;
                                break;
                            case 169:
                                value = Packet.Type.buildBuilding;
                                break;
                            case 170:
                                value = Packet.Type.myFaction;
                                break;
                            case 171:
                                value = Packet.Type.factionRequest;
                                break;
                            case 172:
                                value = Packet.Type.leaveFaction;
                                break;
                            case 173:
                                value = Packet.Type.acceptInvite;
                                break;
                            case 174:
                                value = Packet.Type.requestFactions;
                                break;
                            case 175:
                                value = Packet.Type.saveKey;
                                break;
                            case 176:
                                value = Packet.Type.recoverData;
                                break;
                            case 177:
                                value = Packet.Type.createFaction;
                                break;
                            case 178:
                                value = Packet.Type.requestFactionProfileByID;
                                break;
                            case 179:
                                value = Packet.Type.requestFactionProfileName;
                                break;
                            case 180:
                                value = Packet.Type.sendFactionProfileByID;
                                break;
                            case 181:
                                value = Packet.Type.sendFactionProfileByName;
                                break;
                            case 182:
                                value = Packet.Type.receiveFactions;
                                break;
                            case 183:
                                value = Packet.Type.requestLeaveFaction;
                                break;
                            case 184:
                                value = Packet.Type.otherleaveFaction;
                                break;
                            case 185:
                                value = Packet.Type.sendFactionInvites;
                                break;
                            case 186:
                                value = Packet.Type.factionInvites;
                                break;
                            case 187:
                                value = Packet.Type.revokeFactionInvite;
                                break;
                            case 188:
                                value = Packet.Type.otherInvited;
                                break;
                            case 189:
                                value = Packet.Type.receiveStatsByID;
                                break;
                            case 190:
                                value = Packet.Type.requestMyFaction;
                                break;
                            case 191:
                                value = Packet.Type.requestStatsByID;
                                break;
                            case 192:
                                value = Packet.Type.refreshFactionRows;
                                break;
                            case 193:
                                value = Packet.Type.tryKickMember;
                                break;
                            case 194:
                                value = Packet.Type.kickMember;
                                break;
                            case 195:
                                value = Packet.Type.memberKicked;
                                break;
                            case 196:
                                value = Packet.Type.kickedYourself;
                                break;
                            case 197:
                                value = Packet.Type.requestChangeAssigned;
                                break;
                            case 198:
                                value = Packet.Type.changeAssigned;
                                break;
                            case 199:
                                value = Packet.Type.changedAssigned;
                                break;
                            case 200:
                                value = Packet.Type.changeAssignedArrived;
                                break;
                            case 201:
                                value = Packet.Type.tryDeleteFaction;
                                break;
                            case 202:
                                value = Packet.Type.deleteFaction;
                                break;
                            case 203:
                                value = Packet.Type.factionDeleted;
                                break;
                            case 204:
                                value = Packet.Type.requestTrend;
                                break;
                            case 205:
                                value = Packet.Type.receiveTrend;
                                break;
                            case 206:
                                value = Packet.Type.changeColorRow;
                                break;
                            case 207:
                                value = Packet.Type.changeColor;
                                break;
                            case 208:
                                value = Packet.Type.refreshRowColor;
                                break;
                            case 209:
                                value = Packet.Type.otherNameColor;
                                break;
                            case 210:
                                value = Packet.Type.otherMemberSlots;
                                break;
                            case 211:
                                value = Packet.Type.requestChangeRank;
                                break;
                            case 216:
                                value = Packet.Type.requestAdvance;
                                break;
                            case 212:
                                value = Packet.Type.changeRank;
                                break;
                            case 213:
                                value = Packet.Type.changedRank;
                                break;
                            case 214:
                                value = Packet.Type.changeRankArrived;
                                break;
                            case 215:
                                value = Packet.Type.advance;
                                break;
                            case 217:
                                value = Packet.Type.message;
                                break;
                            case 218:
                                value = Packet.Type.deleteActions;
                                break;
                            case 219:
                                value = Packet.Type.deleteActionsArrived;
                                break;
                            case 220:
                                value = Packet.Type.deleteResources;
                                break;
                            case 221:
                                value = Packet.Type.deleteResourcesArrived;
                                break;
                            case 222:
                                value = Packet.Type.receiveTookLand;
                                break;
                            case 223:
                                value = Packet.Type.claimedLand;
                                break;
                            case 224:
                                value = Packet.Type.abandonLand;
                                break;
                            case 225:
                                value = Packet.Type.tryBuy;
                                break;
                            case 226:
                                value = Packet.Type.buy;
                                break;
                            case 227:
                                value = Packet.Type.buyResp;
                                break;
                            case 228:
                                value = Packet.Type.tryBuyRow;
                                break;
                            case 229:
                                value = Packet.Type.buyRow;
                                break;
                            case 230:
                                value = Packet.Type.buyRowResp;
                                break;
                            case 231:
                                value = Packet.Type.tryCompleteTask;
                                break;
                            case 232:
                                value = Packet.Type.loginLoadMessage;
                                break;
                            case 233:
                                value = Packet.Type.saveSessionData;
                                break;
                            case 234:
                                value = Packet.Type.overt;
                                break;
                            case 235:
                                value = Packet.Type.colorWar;
                                break;
                            case 236:
                                value = Packet.Type.channelTyrant;
                                break;
                            case 237:
                                value = Packet.Type.AI;
                                break;
                            case 238:
                                value = Packet.Type.boss;
                                break;
                            case 239:
                                value = Packet.Type.enemyHealth;
                                break;
                            case 240:
                                value = Packet.Type.nextEvent;
                                break;
                            case 241:
                                value = Packet.Type.requestEventType;
                                break;
                            case 242:
                                value = Packet.Type.receiveEventType;
                                break;
                            case 243:
                                value = Packet.Type.bossUpdate;
                                break;
                            case 244:
                                value = Packet.Type.mobUpdate;
                                break;
                            case 245:
                                value = Packet.Type.userSelect;
                                break;
                            case 246:
                                value = Packet.Type.enableZoom;
                                break;
                            case 247:
                                value = Packet.Type.getMapSize;
                                break;
                            case 248:
                                value = Packet.Type.enterName;
                                break;
                            case 249:
                                value = Packet.Type.loginAccepted;
                                break;
                            case 250:
                                value = Packet.Type.playerOfEntity;
                                break;
                            case 251:
                                value = Packet.Type.tryToMod;
                                break;
                            case 252:
                                value = Packet.Type.createToken;
                                break;
                            case 253:
                                value = Packet.Type.useToken;
                                break;
                            case 254:
                                value = Packet.Type.createItem;
                                break;
                            case 255:
                                value = Packet.Type.startBuilding;
                                break;
                            case 256:
                                value = Packet.Type.finishBuilding;
                                break;
                            case 257:
                                value = Packet.Type.startBuildingID;
                                break;
                            case 258:
                                value = Packet.Type.finishBuildingID;
                                break;
                            case 259:
                                value = Packet.Type.buildingRefresh;
                                break;
                            case 260:
                                value = Packet.Type.redirectTo;
                                break;
                            case 261:
                                value = Packet.Type.store;
                                break;
                            case 262:
                                value = Packet.Type.receiveIitems;
                                break;
                            case 263:
                                value = Packet.Type.requestIitems;
                                break;
                            case 264:
                                value = Packet.Type.resources;
                                break;
                            case 265:
                                value = Packet.Type.entities;
                                break;
                            case 266:
                                value = Packet.Type.createNpcs;
                                break;
                            case 267:
                                value = Packet.Type.buildingPriceChange;
                                break;
                            case 268:
                                value = Packet.Type.sendIitemsChange;
                                break;
                            case 269:
                                value = Packet.Type.startAttack;
                                break;
                            case 270:
                                value = Packet.Type.finishAttack;
                                break;
                            case 271:
                                value = Packet.Type.startMagic;
                                break;
                            case 272:
                                value = Packet.Type.finishMagic;
                                break;
                            case 273:
                                value = Packet.Type.entitiesChangedMap;
                                break;
                            case 274:
                                value = Packet.Type.eventLandscapeUpdate;
                                break;
                            case 275:
                                value = Packet.Type.joinWaveServer;
                                break;
                            case 276:
                                value = Packet.Type.joinWaveServerGood;
                                break;
                            case 277:
                                value = Packet.Type.moveOnWaveServer;
                                break;
                            case 278:
                                value = Packet.Type.gamePosAll;
                                break;
                            case 279:
                                value = Packet.Type.testObstructed;
                                break;
                            case 280:
                                value = Packet.Type.sendPlayers;
                                break;
                            case 281:
                                value = Packet.Type.orange;
                                break;
                            case 282:
                                value = Packet.Type.blue;
                                break;
                            case 283:
                                value = Packet.Type.otherChangeTeam;
                                break;
                            case 284:
                                value = Packet.Type.changeTeam;
                                break;
                            case 285:
                                value = Packet.Type.renewOInfo;
                                break;
                            case 286:
                                value = Packet.Type.requestNPCGroup;
                                break;
                            case 287:
                                value = Packet.Type.broadcastNPCGroup;
                                break;
                            case 288:
                                value = Packet.Type.chat;
                                break;
                            case 289:
                                value = Packet.Type.review;
                                break;
                            case 290:
                                value = Packet.Type.savePicture;
                                break;
                            case 291:
                                value = Packet.Type.saveResult;
                                break;
                            case 292:
                                value = Packet.Type.getPlayers;
                                break;
                            case 293:
                                value = Packet.Type.gotPlayers;
                                break;
                            case 294:
                                value = Packet.Type.giveStatus;
                                break;
                            case 295:
                                value = Packet.Type.startGame;
                                break;
                            case 296:
                                value = Packet.Type.actOnItems;
                                break;
                            case 297:
                                value = Packet.Type.chatChannel;
                                break;
                            case 298:
                                value = Packet.Type.requestIitems2;
                                break;
                            case 300:
                                value = Packet.Type.requestStats;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(Packet.Type), enumValue);
                                break;
                        }

                        packet.type = value;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            obj = new Packet();
                            ProtoReader.NoteObject(obj, reader);
                        }

                        obj.time = reader.ReadInt64();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            obj = new Packet();
                            ProtoReader.NoteObject(obj, reader);
                        }

                        Packet packet2 = obj;
                        byte[] buffer = ProtoReader.AppendBytes(obj.move, reader);
                        if (buffer != null)
                        {
                            packet2.move = buffer;
                        }

                        break;
                    }
                default:
                    if (obj == null)
                    {
                        obj = new Packet();
                        ProtoReader.NoteObject(obj, reader);
                    }

                    reader.AppendExtensionData(obj);
                    break;
            }
        }

        if (obj == null)
        {
            obj = new Packet();
            ProtoReader.NoteObject(obj, reader);
        }

        return obj;
    }
}
