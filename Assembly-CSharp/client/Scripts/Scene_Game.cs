using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using sylefen;

public partial class Scene_Game : Scene_Base {
	
	ResourceSkill[] GetDF2Skills(int role, bool pvp=false){
		switch(role){
		    case 1: return new ResourceSkill[]{ResourceManager.Get().getSkillByID(pvp ? 2000 : 1000), Constants.Defense2Map.IsExtra(terrain.dataID)? ResourceManager.Get().getSkillByID(1001) : null };
		    case 2: return new ResourceSkill[]{ResourceManager.Get().getSkillByID(pvp ? 2003 : 1030), null };
		    case 3: return new ResourceSkill[]{ResourceManager.Get().getSkillByID(pvp ? 2001 : 1010), null };
		    case 4: return new ResourceSkill[]{ResourceManager.Get().getSkillByID(pvp ? 2002 : 1020), null };
			case 5: return new ResourceSkill[]{ResourceManager.Get().getSkillByID(pvp ? 2004 : 1040), null };
		    case 6: return new ResourceSkill[]{ResourceManager.Get().getSkillByID(pvp ? 2005 : 1050), ResourceManager.Get().getSkillByID(pvp ? 2007 : 1052) };
			case 7: return new ResourceSkill[]{ResourceManager.Get().getSkillByID(pvp ? 2008 : 1060), null };
			case 8: return new ResourceSkill[]{ResourceManager.Get().getSkillByID(pvp ? 2010 : 1071), ResourceManager.Get().getSkillByID(pvp ? 2009 : 1070) };
			case 9: return new ResourceSkill[]{null, ResourceManager.Get().getSkillByID(1090) };
			case 10: return new ResourceSkill[]{ResourceManager.Get().getSkillByID(1080), null };
		}
		return new ResourceSkill[]{ResourceManager.Get().getSkillByID(100), oneshotSkill};
	}
	
	public void UpdateSkillButtons(){
		var oldskills = skills;
		skills = new ResourceSkill[2];
		if(room.mode == RoomMode.MODE_DEFENSE2 || room.mode == RoomMode.MODE_DEFENSE2_PVP){
			skills = GetDF2Skills(room.myTPlayer.game.role, room.mode == RoomMode.MODE_DEFENSE2_PVP);
			if(room.state == 3) skills[0] = null;
		}else if(Constants.Mode.IsCanZombieDash(room.mode)){
			if(room.isStarted) skills[0] = null;
#if SKILLWARS
			skills[1] = ResourceManager.Get().getSkillByID(player.unitInfo);
#endif
		}else if(room.mode == RoomMode.MODE_FLAG_TD_HOLIDAY){
			if(room.isStarted) skills[0] = null;
			skills[1] = ResourceManager.Get().getSkillByID(900);
		}else if(Constants.Mode.IsBoxSkillMode(room.mode)){
			if(room.isStarted) skills[0] = null;
			skills[1] = ResourceManager.Get().getSkillByID(1121);
		}else if(Constants.Mode.IsZombieHole(room.mode)){
			if(room.isStarted) skills[0] = null;
			skills[1] = ResourceManager.Get().getSkillByID(1131);
		}else if(Constants.Mode.IsZombiePotionMode(room.mode)){
			skills[1] = ResourceManager.Get().getSkillByID(750);
		}else if(Constants.Mode.IsArenaFPS(room.mode)){
			skills[1] = ResourceManager.Get().getSkillByID(851);
			skills[0] = ResourceManager.Get().getSkillByID(ResourceManager.Get().getSkillByID(skills[1].GetCurChangeSkill()).GetCurChangeSkill());
		}else if(room.mode == RoomMode.MODE_VERSUS){
			if(room.state == 0 || room.state == 3)	skills[1] = ResourceManager.Get().getSkillByID(800);
		}else if(room.mode == RoomMode.MODE_DEATHMATCH){
			if(room.state == 0 || room.state == 3)	skills[1] = ResourceManager.Get().getSkillByID(601);
			else skills[1] = ResourceManager.Get().getSkillByID(600);
		}else if(Constants.Mode.IsTowerDefenceMode(room.mode)){
			if(room.state == 0 || room.state == 3)	skills[0] = ResourceManager.Get().getSkillByID(800);
		}else if(room.mode == RoomMode.MODE_INFECTION){
			skills[1] = ResourceManager.Get().getSkillByID(500);
		}else if(room.mode == RoomMode.MODE_BINGO){
			if(room.isStarted) skills[0] = ResourceManager.Get().getSkillByID(700);
		}else if(room.mode == RoomMode.MODE_SNOWBALL){
			if(room.isStarted) skills[0] = ResourceManager.Get().getSkillByID(400);
		}else if(room.mode == RoomMode.MODE_SOCCER){
			skills[0] = null; skills[1] = null;
		}else if(room.mode == RoomMode.MODE_ARMS_RACE
				#if UNITY_EDITOR
		   	 || room.mode == RoomMode.MODE_GG
				#endif
		){
#if SKILLWARS
			if(GameManager.Get().myPlayer.hasValidItem(items.ItemID.PRIME_TIME_ARMY_REG, false)) skills[1] = ResourceManager.Get().getSkillByID(850);
			else skills[1] = null;
#endif
		}else if(room.mode == RoomMode.MODE_SURVIVAL){
			if(room.isStarted) skills[0] = ResourceManager.Get().getSkillByID(201);
#if SKILLWARS
		}else if(room.mode == RoomMode.MODE_SKILLWARS){
			int[] levels = new int[]{room.gameLevel, 0};
			var unitTag = irr(player.unitInfo);
			var stage = ish(iul(unitTag));
			var stageInfo = ishs(stage);
			bool threeKill = player.hasBuff(5), masterKill = player.hasBuff(6);
			var isHuman = Constants.EnemyTag.IsHuman(irr(player.unitInfo));
			bool cb = isHuman && player.hasBuff(13);
			bool d_s = isHuman && player.hasBuff(14);
			bool run = isHuman && player.hasBuff(16);
			bool sel = isHuman && player.hasBuff(17);
			bool hue = isHuman && player.hasBuff(18);
			bool fsw = isHuman && player.hasBuff(23);
			bool fps = isHuman && player.hasBuff(24);
			bool dop = isHuman && player.hasBuff(25);
			bool jus = player.hasBuff(20) && Constants.JusticePower.IsOn(player.unitID);
			bool ears = player.hasBuff(29);
			bool isBard = player.hasBuff(7);
			var isBoss = ilq(stageInfo).IsBoss;
			var isMonster = ilq(stageInfo).IsMonster;
			var isBeginner = ilr(stageInfo) == ilrs.BEGINNER;
			var lastKill = threeKill ? (int)ilgs.ThreeKill : (masterKill ? (int)ilgs.MasterKill : stageInfo.MaxKillCnt+1);
			if(Scene_Game.GetInstance().recent_combo_type != irt.None && ( (int)Scene_Game.GetInstance().recent_combo_type >= (int)lastKill))
			{
				skills[0] = isBard ? ResourceManager.Get().getSkillByID(500) : ResourceManager.Get().getSkillByID(501);
				skills[1] = new ResourceSkill();//dummy
			}			
			else if(jus){
				skills[0] = ResourceManager.Get().getSkillByID(200);
				skills[1] = new ResourceSkill();//dummy
			}
			else if(cb){
				skills[0] = ResourceManager.Get().getSkillByID(300);
				skills[1] = new ResourceSkill();//dummy
			}
			else if(isBoss && ears) //boss
			{
				skills[0] = ResourceManager.Get().getSkillByID(600);
				skills[1] = new ResourceSkill();//dummy
			} else if(d_s){
				skills[0] = ResourceManager.Get().getSkillByID(100);
				skills[1] = new ResourceSkill();//dummy
			}else if(run){
				skills[0] = ResourceManager.Get().getSkillByID(400);
				skills[1] = new ResourceSkill();//dummy
			}else if(sel){
				skills[0] = ResourceManager.Get().getSkillByID(800);
				skills[1] = new ResourceSkill();//dummy
			}else if(isMonster){
				skills[0] = ResourceManager.Get().getSkillByID(700);
				skills[1] = new ResourceSkill();//dummy
			}else if(isBoss){
				skills[0] = ResourceManager.Get().getSkillByID(600);
				skills[1] = new ResourceSkill();//dummy
			}
			else if(hue){
				skills[0] = ResourceManager.Get().getSkillByID(800);
				skills[1] = new ResourceSkill();//dummy
			}else if(fsw){
				skills[0] = ResourceManager.Get().getSkillByID(900);
				skills[1] = new ResourceSkill();//dummy
			}else if(fps){
				skills[0] = ResourceManager.Get().getSkillByID(1000);
				skills[1] = new ResourceSkill();//dummy
			}else if(dop){
				skills[0] = ResourceManager.Get().getSkillByID(1000);
				skills[1] = new ResourceSkill();//dummy
			}
			else if(!isBeginner || threeKill || masterKill)
			{				
				skills[0] = ResourceManager.Get().getSkillByID(levels[0]);
				skills[1] = ResourceManager.Get().getSkillByID(levels[1]);
			}			
#endif
		}else{
			if(Constants.Mode.IsBoxSkillMode(room.mode)){
				skills[0] = ResourceManager.Get().getSkillByID(100);
				skills[1] = oneshotSkill;
			}else if(room.mode == RoomMode.MODE_BOSSRAID){
				skills[0] = ResourceManager.Get().getSkillByID(100);
				skills[1] = (room.state == 0)? ResourceManager.Get().getSkillByID(200) : oneshotSkill;
			}else if(room.mode == RoomMode.MODE_BOSSRAID2){
				skills[0] = ResourceManager.Get().getSkillByID(100);
				skills[1] = (room.state == 0)? ResourceManager.Get().getSkillByID(201) : oneshotSkill;
			}else if(room.mode == RoomMode.MODE_HIDE_AND_SEEK){
				skills[0] = ResourceManager.Get().getSkillByID(201);
				skills[1] = ResourceManager.Get().getSkillByID(203);
			}else if(room.mode == RoomMode.MODE_HOT_POTATO){
				skills[0] = ResourceManager.Get().getSkillByID(501);
				skills[1] = ResourceManager.Get().getSkillByID(500);
			}else if(room.mode == RoomMode.MODE_SNOWZOMBIE){
				skills[0] = ResourceManager.Get().getSkillByID(600);
				skills[1] = oneshotSkill;
			}else{
				var dummy = (room.mode == RoomMode.MODE_TUTORIAL3)? ResourceManager.Get().getSkillByID(500) : null;
#if SKILLWARS
				skills = (this is Scene_Action)? new ResourceSkill[] {ResourceManager.Get().getSkillByID(100), dummy } :
#else
				skills =
#endif
					new ResourceSkill[] {ResourceManager.Get().getSkillByID(100), oneshotSkill };
			}
		}
		
#if SKILLWARS
	    if(room.mode == RoomMode.MODE_MAGICHUNT
		   	|| room.mode == RoomMode.MODE_ZOMBIE_HOLE_INFECTION
		   	|| room.mode == RoomMode.MODE_ZOMBIE_HOLE_SURVIVAL
	       	|| room.mode == RoomMode.MODE_ZOMBIE_HOLE_VERSUS
			|| room.mode == RoomMode.MODE_ZOMBIE_HOLE_DEATHMATCH
			|| room.mode == RoomMode.MODE_ZOMBIE_HOLE_PANDEMIC
			|| room.mode == RoomMode.MODE_ZOMBIE_HOLE_CIVILWAR
	       	|| room.mode == RoomMode.MODE_ZOMBIE_HOLE_INFECTION_EX
	       	|| room.mode == RoomMode.MODE_ZOMBIE_POTION_INFECTION
		){
			if(GameManager.Get().myPlayer.hasValidItem(items.ItemID.COMBAT_BOOTS_REG, false)) skills[1] = ResourceManager.Get().getSkillByID(850);
		}
		
		if(room.mode == RoomMode.MODE_TD_MAIN || room.mode == RoomMode.MODE_TD_QUEST){
			for(int i = 0; i < skills.Length; i ++){
				var unitTag = irr(player.unitInfo);
				var unitType = itr(unitTag);
				System.Collections.Generic.List<int> icon_i = itw(unitType);
				skills[i] = ResourceManager.Get().getSkillByID(icon_i[i]);
			}
		}else if(room.mode == RoomMode.MODE_MULTI_SURVIVAL){
			var unitTag = irr(player.unitInfo);
			var bossCount = itt(ish(iul(unitTag)));
			System.Collections.Generic.List<int> icon_i = itv(player.unitInfo);
			
			if(bossCount > 0)
				skills[1] = ResourceManager.Get().getSkillByID(icon_i[1]);
		}else if(room.mode == RoomMode.MODE_SHOWDOWN && !skills[0].Is(SkillCategories.SHOWDOWN)) skills[0] = null;
		
		if(room.mode == RoomMode.MODE_HIDE_AND_SEEK || room.mode == RoomMode.MODE_DEFAULT || room.mode == RoomMode.MODE_HOLIDAY || room.mode == RoomMode.MODE_ZOMBIE_NIGHTMARE || room.mode == RoomMode.MODE_ZOMBIE_HOLE_INFECTION){
			//HideAndSeek Basic party
			var curMode = room.mode;
			if(room.mode == RoomMode.MODE_ZOMBIE_NIGHTMARE){
				bool isStart = room.isStarted;
				curMode = isStart ? RoomMode.MODE_ZOMBIE_NIGHTMARE_START : RoomMode.MODE_ZOMBIE_NIGHTMARE_PREP;
			}
			var parties = GameInfoManager.Get().GetStartPartyTypes(curMode);
			for(int i = 0; i < parties.Length; i ++){
				if(GameInfoManager.Get().GetStartParty(parties[i]).startParty == player.unitInfo){
					skills[1] = ResourceManager.Get().getSkillByID(GameInfoManager.Get().GetStartParty(parties[i]).startSkillID);
				}
			}
		}
#endif
		
		if(room.isStarted) for(int i = 0; i < 2; i ++) skillButtons[i].isEnabled = false;
		else for(int i = 0; i < 2; i ++) skillButtons[i].isEnabled = true;
		
		for(int i = 0, j = 0; i < 2; i ++, j ++){
			ResourceSkill skill = skills[j];
			
			if(oldskills[i] != skills[i]) skillTimers[i] = 0;
			if(skill == null){
				Utility.SetActive(skillButtonIcons[i], false);
				Utility.SetActive(skillLevels[i], false);
				continue;
			}
			maxCoolTimes[i] = skill.id == 100 ? shotDelay : skill.coolTime;
			skillButtonIcons[i].sprite2D = skill.icon;
			if(skill.id == 500){
				skillButtons[i].target.color = Color.gray;
				Utility.SetActive(skillLevels[i], false);
				skillTimers[i] = 0;
				continue;
			}
			skillButtons[i].target.color = Color.white;
			Utility.SetActive(skillButtonIcons[i], true);
			
			skillButtonIcons[i].sprite2D = skill.icon;
			skillButtonIcons[i].MakePixelPerfect();
			bool act = room.mode == RoomMode.MODE_HIDE_AND_SEEK;
			Utility.SetActive(skillLevels[i], act);
		}
		
#if SKILLWARS
		if(room.mode == RoomMode.MODE_DEFENSE2){//change colors by character
			for(int i = 0; i < 2; i ++){
				var player_curClass = player.getCurClass;
				skillButtonIcons[i].tag = player_curClass.ToString();
				switch(player_curClass){
					case DEF2CharTypes.DRAGON_SLAYER:
						switch(i){
							case 0: skillButtonIcons[i].color = new Color(0.59f, 0.04f, 0.18f); break;
							case 1: skillButtonIcons[i].color = new Color(0.74f, 0.10f, 0f); break;
						}
						break;
					case DEF2CharTypes.NINJA:
						switch(i){
							case 0: skillButtonIcons[i].color = new Color(0.5f, 0f, 0f); break;
							case 1: skillButtonIcons[i].color = new Color(0.625f, 0f, 0f); break;
						}
						break;
					case DEF2CharTypes.ARCHER:
						switch(i){
							case 0: skillButtonIcons[i].color = new Color(0.4941f, 0.3765f, 0.2392f); break;
							case 1: skillButtonIcons[i].color = new Color(0.4941f, 0.3765f, 0.2392f); break;
						}
						break;
					case DEF2CharTypes.MAGE:
						switch(i){
							case 0: skillButtonIcons[i].color = new Color(0f, 0.32f, 0.6f); break;
							case 1: skillButtonIcons[i].color = new Color(0.51f, 0.64f, 0.6f); break;
						}
						break;
					case DEF2CharTypes.WARRIOR:
						switch(i){
							case 0: skillButtonIcons[i].color = new Color(0.4688f, 0.1251f, 0); break;
							case 1: skillButtonIcons[i].color = new Color(0f, 0.5938f, 0.7891f); break;
						}
						break;
					case DEF2CharTypes.DYNAMO:
						switch(i){
							case 0: skillButtonIcons[i].color = new Color(0.89f, 0.78f, 0.08f); break;
							case 1: skillButtonIcons[i].color = new Color(0.89f, 0.78f, 0.08f); break;
						}
						break;
				}
			}
		}
#endif
	}
	
	#region 원샷 스킬
	public void setSkillSlot(int skill_1, int skill_2){
		UpdateSkillButtons();
	}
	
	public void equipOneshotSkill(int skillID, int count = 1) {
		ResourceSkill skill = ResourceManager.Get().getSkillByID(skillID);
		oneshotSkill = skill;
		
		_oneshotSkillCount = count;
		if(skill != null) skillTimers[1] = -1;
		UpdateSkillButtons();
		if(skill != null) animateSkillButton(1);
	} 
	#endregion
	
	public void animateSkillButton(int idx){
		TweenScale.Begin(skillButtonIcons[idx].gameObject, 0.5f, Vector3.one).from = Vector3.one * 3;
		TweenAlpha.Begin(skillButtonIcons[idx].gameObject, 0.5f, 1).from = 0;
		TweenScale.Begin(skillButtons[idx].target.gameObject, 0.5f, Vector3.one).from = Vector3.one * 2;
		TweenAlpha.Begin(skillButtons[idx].target.gameObject, 0.5f, 1).from = 0;
	}
	
	public void onTestButton(){
		ShowCenterLabel("메롱");
	}
}
