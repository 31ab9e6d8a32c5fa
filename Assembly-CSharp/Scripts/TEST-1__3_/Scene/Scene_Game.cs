/*
 * Part of the game scene that points in-game text sprites at a shared image-text atlas, preloads
 * pooled skill effects for each player's role, looks up enemy unit sprites by map ID, logs texture
 * memory, and routes the back key to leaving the room. The text sprites must be set up before they
 * are shown.
 */
using UnityEngine;
using System.Collections.Generic;
using sylefen;
using System;
using Global;
using PathologicalGames;


public partial class Scene_Game : Scene_Base 
{
/*----------------------------------------------------------------------------------------------------------------------------*/
    /*
     * 이미지 텍스트 RES로 변경된 곳에 대한 대응
     */
    private void LocalizingIngameTexts()
    {
	// All assignments share one try block, so an exception on any sprite logs it and leaves every
	// later sprite in the list unchanged.
	UIAtlas imageTextAtlas = null;

	{
		try {
				imageTextAtlas = DataManager.get().imageTextAtlas;
				
				// UISprite
				_deadText.atlas = imageTextAtlas;
				_deadText.spriteName = "Dead_text";
				// MakePixelPerfect runs after the sprite name is set, so the widget is resized to
				// the new sprite and not the old one.
				_deadText.MakePixelPerfect();

				_revivalText.atlas = imageTextAtlas;
				_revivalText.spriteName = "Revival_text";
				_revivalText.MakePixelPerfect();

				_awesomepieceText.atlas = imageTextAtlas;
				_awesomepieceText.spriteName = "Awesomepiece_text";
				_awesomepieceText.MakePixelPerfect();

				_bonusText.atlas = imageTextAtlas;
				_bonusText.spriteName = "Bonus_text";											
				_bonusText.MakePixelPerfect();

				_timeText.atlas = imageTextAtlas;
				_timeText.spriteName = "Time_text";
				_timeText.MakePixelPerfect();

				_sirenText1.atlas = imageTextAtlas;
				_sirenText1.spriteName = "Siren_text_1";							
				_sirenText1.MakePixelPerfect();

				_sirenText2.atlas = imageTextAtlas;
				_sirenText2.spriteName = "Siren_text_2";							
				_sirenText2.MakePixelPerfect();

				_recoveryText.atlas = imageTextAtlas;
				_recoveryText.spriteName = "Recovery_text";							
				_recoveryText.MakePixelPerfect();

				_injuryText.atlas = imageTextAtlas;
				_injuryText.spriteName = "Critical_Injury_text";						
				_injuryText.MakePixelPerfect();
				// The Critical sprite is loaded by its resolved global asset name, and the "as
				// Sprite" cast yields null if the loaded object is not a Sprite.
				criticalSprite.sprite2D = Utility.LoadResource(GlobalUtility.GlobalAssetFullName ("Critical_"), typeof(Sprite), true) as Sprite;
				criticalSprite.MakePixelPerfect();
			}
		catch (Exception ex) {
				Utility.Log(ex);
			}
	
	}
    }

	public bool CivilWarWaitingRoom()
	{
		// True only when the terrain data ID is exactly 1690 or 1691.
		return terrain.dataID == 1690 || terrain.dataID == 1691;
	}

    public void ProfileTextureMemory()
    {
	// FindObjectsOfTypeAll also returns textures that are loaded but not used by any active
	// object.
	UnityEngine.Object[] textures = Resources.FindObjectsOfTypeAll(typeof(Texture));
	for (int i = 0; i < textures.Length; ++i)
	{
		Texture texture = (Texture)textures [i];
		// Integer division turns the byte count into whole kilobytes, so 5000 bytes is logged as
		// 4.
		Debug.Log(string.Concat(new object[] { "", texture.name, "", Profiler.GetRuntimeMemorySize(texture) / 1024, "" }));
	}
    }

    private void CachingDefense2Skills(PathologicalGames.SpawnPool pool)
    {
	/*
	 * 초기 캐슁 시작
	 */
	List<TPlayer> roomPlayers = room.troom.players;
	// Players that are null or have no game data are skipped.
	for (int i = 0; i < roomPlayers.Count; ++i)
	{
		TPlayer player = roomPlayers [i];
		if (player == null)
			continue;
		if (player.game == null)
			continue;
		
		ResourceSkill[] DF2Skils = null;

		/*
		 * 내전방에서는 입장도 으로 초기 캐슁
		 */
		DF2Skils = GetDF2Skills(player.game.role, (room.mode == 25));
		if (DF2Skils == null)
			continue;

		for (int j=0; j < DF2Skils.Length; ++j)
		{
			ResourceSkill skill = DF2Skils [j];
			if (skill == null)
				continue;
			if (skill.effect == null)
				continue;

			// The pool keys are copied into a list, so the loop walks a snapshot rather than the
			// dictionary itself.
			List<string> skillKeys = new List<string>(pool.prefabPools.Keys);
			for (int keyIdx = 0; keyIdx < skillKeys.Count; ++keyIdx)
			{
				string skillKey = skillKeys [keyIdx];
				// The match is by prefix, so an effect named "Fire" preloads every pool whose key
				// starts with it, such as "Fire" and "Fire_hit".
				if (skillKey.StartsWith(skill.effect) == true)
				{
					PrefabPool prefabPool = pool.prefabPools [skillKey];

					/*
					 * 중복 캐슁 하지 않도록 초기에는 작성하도록 한다.
					 */
					prefabPool.PreloadInstances();
				}
			}
		}
     }
    }

    private void CachingDefenseEnemySkins(int mapID)
    {
	/*
	 * 각 적군의 공용 스킨에 대한 캐슁
	 */
	ResourceManager resManager = ResourceManager.get();
	List<ResourceUnit> resourceUnits = resManager.getUnits();
	ResourceSprite sprite = null;
	ResourceUnit unit = null;

		// Each plain case scans all units and keeps the sprite of the last unit whose flag matches
		// the map, and a map ID with no case does nothing.
		switch (mapID) {
			case 900:
				for (int j = 0; j < resourceUnits.Count; ++j) {
					unit = resourceUnits [j];
					if (unit.isDF1Unit) {
						sprite = unit.sprite;
					}
				}
				break;

			case 909:
				for (int j = 0; j < resourceUnits.Count; ++j) {
					unit = resourceUnits [j];
					if (unit.isDF2EP1NormUnit) {
						sprite = unit.sprite;
					}
				}
				break;

			case 914:
				for (int j = 0; j < resourceUnits.Count; ++j) {
					unit = resourceUnits [j];
					if (unit.isDF2EP1HardUnit) {
						sprite = unit.sprite;
					}
				}
				break;

			case 919:
				for (int j = 0; j < resourceUnits.Count; ++j) {
					unit = resourceUnits [j];
					if (unit.isDF2EP2NormUnit) {
						sprite = unit.sprite;
					}
				}
				break;

			case 925:
				for (int j = 0; j < resourceUnits.Count; ++j) {
					unit = resourceUnits [j];
					if (unit.isDF2EP2HardUnit) {
						sprite = unit.sprite;
					}
				}
				break;

			case 931:
				for (int j = 0; j < resourceUnits.Count; ++j) {
					unit = resourceUnits [j];
					if (unit.isDF2EP3NormUnit) {
						sprite = unit.sprite;
					}
				}
				break;

			// Map 935 reuses the 909, 919 and 931 cases, and all three are plain cases, so the
			// recursion stops after one level.
			case 935:
				CachingDefenseEnemySkins(909);
				CachingDefenseEnemySkins(919);
				CachingDefenseEnemySkins(931);
				break;

			case 936:
				for (int j = 0; j < resourceUnits.Count; ++j) {
					unit = resourceUnits [j];
					if (unit.isDF2EP3HardUnit) {
						sprite = unit.sprite;
					}
				}
				break;

			// Map 940 reuses the 914, 925 and 936 cases in the same way.
			case 940:
				CachingDefenseEnemySkins(914);
				CachingDefenseEnemySkins(925);
				CachingDefenseEnemySkins(936);
				break;

			case 941:
				for (int j = 0; j < resourceUnits.Count; ++j) {
					unit = resourceUnits [j];
					if (unit.isDF2EX1NormUnit) {
						sprite = unit.sprite;
					}
				}
				break;

                        case 945:
                                for (int j=0; j < resourceUnits.Count; ++j)
                                {
                                        unit = resourceUnits [j];
                                        if (unit.isDF2EX1HardUnit)
                                        {
                                        sprite = unit.sprite;
                                        }
                                }
                                break;
		}
    }

    public override void OnBack()
    {
        // If the base handler reports the back key as handled, this handler does nothing more.
        if (OnBackBase ())
            return;

        // In development mode the back key never leaves the room.
        if (Constants.DEVELOPMENT_MODE) {
            return;
        }

        // The standard exit button is checked first, and if neither exit button is active the back
        // key is ignored.
        if (exitButton.IsActive()) {
            OnClickLeaveRoom();
        }
        else if (customExitButton.IsActive()) {
            OnClickLeaveRoom();
        }
    }

}
