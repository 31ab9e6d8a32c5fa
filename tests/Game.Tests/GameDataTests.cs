/*
 * Checks that the game's XML readers fill Localizer, ResourceManager and GameData from the data in
 * Resources, in the order the scenes use. xUnit builds a new instance for each test, so the
 * constructor runs before every test and leaves the Localizer holding the full table. The first
 * test rebuilds the table in two steps to see what each step adds. The other tests call InitAll,
 * or the Clear and Init pairs, on the shared ResourceManager themselves, so each test loads what
 * it reads rather than relying on an earlier test.
 */
using Global;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The game's XML readers over the data shipped in Host/Resources. Localizer and ResourceManager are static, as is the loop's Scene_Init that clears them.
	[Collection("PlayerLoop")]
	public class GameDataTests
	{
		public GameDataTests()
		{
			// What Scene_Init (start table) and Scene_Login (full table) do.
			Localizer.Get().Clear();
			// The table's file name follows the current language, for example "localization_" plus
			// "ko", so the Korean texts asserted below hold only for that language.
			Localizer.Get().PreInitialize(Resources.Load<TextAsset>("localization_" + GlobalManager.Get().LanguageShortName()));
			// Initialize runs after PreInitialize and adds the full table on top of the start
			// table.
			Localizer.Get().Initialize();
		}

		/// <summary>
		/// Rebuilds the table itself instead of relying on the constructor, so it can look between
		/// the two steps.
		/// </summary>
		[Fact]
		public void StartTableComesFirstAndFullTableCarriesTheClientVersion()
		{
			Localizer.Get().Clear();
			// Without the Clear, entries from the constructor's Initialize would still be present
			// and the "not yet" check below would fail.
			Localizer.Get().PreInitialize(Resources.Load<TextAsset>("localization_" + GlobalManager.Get().LanguageShortName()));
			Assert.Equal("리소스를 확인하고 있습니다", LocalizerUtility.L("Check_AssetBundle_Download"));
			// Not in the start table yet: a key reads as itself.
			Assert.Equal(Constants.VERSION, LocalizerUtility.Localized(Constants.VERSION));

			Localizer.Get().Initialize();
			// Once the full table is loaded, the VERSION key resolves to TARGET_VERSION, so the
			// client's version comes from the localization data.
			Assert.Equal(Constants.TARGET_VERSION, LocalizerUtility.Localized(Constants.VERSION));
			Assert.Equal("서버 상태를 확인하고 있습니다", LocalizerUtility.Localized("Check_ServerState"));
		}

		[Fact]
		public void InitAllReadsTheLoginTables()
		{
			ResourceManager resources = ResourceManager.Get();
			resources.InitAll();

			ResourceUnit oni = resources.getUnitByID(2);
			Assert.Equal("오니", oni.name);
			Assert.Equal(300, oni.hp);
			Assert.Equal(1.2f, oni.scale);

			ResourceItem human = resources.getItemByID(200);
			Assert.Equal(1, human.unitID);
			// The action list starts with the default SEE_FRONT action, followed by the item's own
			// action 7001.
			Assert.Equal(new[] { ResourceItem.DefaultAction.SEE_FRONT, 7001 }, human.actionIDList);
			// The item type is cast to int before being compared with ONI_SKIN.
			Assert.Equal(ResourceItem.Type.ONI_SKIN, (int)resources.getItemByID(201).type);
			Assert.Equal(1, resources.getItemByID(201).labLevel);
			// Excluded for another nation: kept; excluded for this one (ko): left out.
			Assert.NotNull(resources.getItemByID(7001));
			// Uses ContainsKey on the dictionary to show that item 9001 was never added.
			Assert.False(resources.items.ContainsKey(9001));

			Assert.Equal(3, resources.GetGameModeById(1).partyModeRound);
			Assert.Equal(3000, resources.GetLabByLevel(2).requiredMineral);
			// skins[1] is the collection's second skin, item 201.
			Assert.Equal(201, resources.GetCollectionById(1).skins[1].itemID);
			Assert.Equal("Tutorial_Party", resources.GetCutSceneByMode(1).fileName);
			Assert.Equal(12, resources.levelLimitInfo.labLevelLimit);
			Assert.Equal(3, resources.upgradeInfoes.GetMaxLevel(ResourceUpgradeInfo.UpgradeType.ChatMacro));
			Assert.Equal(ResourceItem.PriceType.Gas, resources.upgradeInfoes.GetPriceType(ResourceUpgradeInfo.UpgradeType.Critical));
			Assert.Equal(2, resources.attendances[1].checkPositions.Count);
		}

		[Fact]
		public void GameDataTakesTheShippedSettingsAndExcludedNations()
		{
			ResourceManager.Get().InitAll();
			GameData data = GameData.Get();

			Assert.Equal(5, data.videoAdvMaxReward);
			Assert.Equal(20, data.noviceChannelMaxLevel);
			Assert.False(data.usingSentry);
			// Exclusion is looked up per nation and per content: Taiwan is excluded from LADDER,
			// Korea is not, and Taiwan is still allowed CUSTOM.
			Assert.True(data.isCurrentNationExcluded(Nations.TAIWAN, GameData.ExcludedContents.LADDER));
			Assert.False(data.isCurrentNationExcluded(Nations.KOREA, GameData.ExcludedContents.LADDER));
			Assert.False(data.isCurrentNationExcluded(Nations.TAIWAN, GameData.ExcludedContents.CUSTOM));
		}

		[Fact]
		public void SceneSwitchLoadsMapsTilesSkillsAndPatterns()
		{
			// What AwesomeSceneManager runs on every scene switch.
			ResourceManager resources = ResourceManager.Get();
			// Each table is cleared before it is read, so the reload starts from an empty table.
			resources.ClearMaps();
			resources.ClearItemTiles();
			resources.ClearSkills();
			resources.ClearPatterns();
			resources.InitMaps();
			resources.InitItemTiles();
			resources.InitSkills();
			resources.InitPatterns();

			ResourceMap school = resources.getMapByID(2);
			Assert.Equal("map_school", school.fileName);
			Assert.Equal("학교", school.name);
			Assert.Equal(1, school.theme);

			ResourceItemTile trap = resources.getItemTileByID(1);
			Assert.Equal(2, trap.shots.Count);
			Assert.False(trap.shots[1].effect);
			Assert.Equal(0, trap.canWalk);

			ResourceSkill shot = resources.getSkillByID(2);
			Assert.Equal(ResourceSkill.EffectType.THROW, shot.effectType);
			// shotSpeed is cast to float so it can be compared with 25f.
			Assert.Equal(25f, (float)shot.shotSpeed);

			ResourcePattern pattern = resources.GetPatternById(1);
			Assert.Equal(2, pattern.warningList.Count);
			// warningList is a list of steps, each a list of positions; [0][1] is the second
			// position of the first step.
			Assert.Equal(new Vector2(0f, 1f), pattern.warningList[0][1]);
			Assert.Single(pattern.warningList[1]);
		}
	}
}
