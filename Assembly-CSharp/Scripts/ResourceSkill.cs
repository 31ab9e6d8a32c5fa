/*
 * Holds one skill definition that LoadFrom builds from an XML node, with settings for shots,
 * explosions, effect display, dashes, buffs, pushes, charging and skill changes. The effect type
 * chosen during loading decides which of these groups matter. GetSprite creates sprites on first
 * use and caches them, switching to red or blue variants when team coloring is on. GetChargeSkill
 * depends on the sorted time list that LoadFrom builds for CHARGE skills. GetNextChangeSkill and
 * GetCurChangeSkill share one index into the list built for CHANGE skills, so that list must be
 * loaded before either is called.
 */
using NetOut;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using sylefen;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class ResourceSkill : ResourceBase
{
	/// <summary>
	/// Size and start offset of the shot area, read from the width, height and startpos children,
	/// each defaulting to 1.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt shotAreaWidth = 1;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt shotAreaHeight = 1;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt shotAreaStartPos = 1;
	public string desc;
	/// <summary>
	/// Defaults to 1.5 when the XML has no coolTime child.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat coolTime;

	public enum EffectType
	{
		/// <summary>
		/// LoadFrom maps the XML type "dash" to NONE and never assigns WARNING.
		/// </summary>
		NONE = -1, DIRECT = 0, THROW = 1, PRESSING = 2, EXPLODE = 3, WITCH = 4, DASH_ATTACK = 5, BUFF = 6, 
		PUSH = 7, EFFECT = 8, EP3_BOSS = 9, CHARGE = 10, CHANGE = 11, WARNING = 12, CHARGE_START = 13,

	}

	/// <summary>
	/// Stays at its default value 0, which is DIRECT, when the XML type string matches no branch in
	/// LoadFrom.
	/// </summary>
	public EffectType effectType;

	public string spriteName;
	/// <summary>
	/// Read from the "range" child for every type, defaulting to 5; explode skills also read the
	/// same child into shotDistance, with a default of 1 there.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat shotRange = 5;
	/// <summary>
	/// Only the explode branch sets this; every other type keeps 0.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat explodingRange = 0;
	public List<Sprite> images = new List<Sprite>();

	/// <summary>
	/// Caches for GetSprite: the plain sprite plus the red and blue team variants, each created on
	/// first request.
	/// </summary>
	private ResourceSprite _sprite;
	private ResourceSprite _redSprite;
	private ResourceSprite _blueSprite;

	public string shotSound;

	/// <summary>
	/// Set twice for explode skills: first from explode_time, then overwritten by explosion_time,
	/// which falls back to the first value; for other types it ends at -1 unless explosion_time is
	/// present.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat explodingTime = 0;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt explodingDamage = 0;

	/// <summary>
	/// Only the shot and explode branches set these; other types keep 0.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat shotDistance;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat shotSpeed;

	public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool penetration;

	public string effect;
	public float effectTime;
	public bool effectRotate;
	public bool effectRotateAccordingSkill;
	public float effectX;
	public float effectY;
	public bool effectOnUnit; //유닛 위에 표시
	public bool effectOnUnitBottom; //몬스터 아래에 표시
	public bool effectOnSkillBottom;
	public int effectHeight; //effectOnUnit가 true일 때 높이
	public bool effectOnUsingPos; //사용한 순간의 위치에 표시
	public string effectTrigger;
	public bool effectHasDirection;
	public float pressingCheckPeriod;

	public bool isDash;
	public float dashInvincibleTime;
	public float dashSpeed;
	public int dashRange;
	public float dashStartDelay;
	public float dashFinalDelay;
	public bool dashTurnBack;
	public bool dashStartTurnBack;
	public bool dashSoundOff;
	public bool isDashAttack;
	public int dashAttackWidth;

	public bool teamColorEffect;

	/// <summary>
	/// buffSkill and chargeStartSkill are both read from the same "skill" child, so they always
	/// hold the same value.
	/// </summary>
	public int buffSkill;
	public int buffCancelSkill; //이 스킬로 인해 이 버프가 깨질 수 있다.
	public int buffEffectSkill;
	public float buffDuration;
	public bool buffMovability;

	public float pushSpeed;
	public int pushLength;
	public bool useAttackedEffect;

	public bool canMoveDuringCharge;
	public Dictionary<float, int> chargeSkillMap; //key는 시간, value는 그 때 호출될 스킬 아이디. chargeStart와 다른 스킬들에서 시간은 합해야 한다
	/// <summary>
	/// Ascending charge thresholds taken from chargeSkillMap's keys; GetChargeSkill walks this
	/// list.
	/// </summary>
	private List<float> _chargeTimeList;
	/// <summary>
	/// Largest valid charge time; stays 0 unless some entry's time is above 0.
	/// </summary>
	public float maxChargeTime;

	public int chargeStartSkill;

	public int changeType; //1이면 순서대로, 2이면 랜덤
	public List<int> changeSkills; //스킬 아이디 리스트
	/// <summary>
	/// Starts at 0 and is kept per loaded skill, so every caller using this resource shares the
	/// same position.
	/// </summary>
	private int _curChangeSkillIdx;

	/// <summary>
	/// Private, so instances come only from LoadFrom.
	/// </summary>
	private ResourceSkill(int id) : base(id)
	{
	}

	/// <summary>
	/// With team coloring, team 0 gets "&lt;name&gt;_red" and team 1 gets "&lt;name&gt;_blue",
	/// built from spriteName without folder or extension (e.g. "fx/fire.png" gives "fire_red"). Any
	/// other team value, or teamColorEffect false, falls through to the plain sprite.
	/// </summary>
	public ResourceSprite GetSprite(MovableUnit sender) {

		if (teamColorEffect) {
			// Looks up the sending unit's player in the current game room to find its team.
			var p = Scene_Game.Get().room.GetTPlayerByID (sender.unitInfo.playerID);
			int team = p.game.team;

			if (team == 0) {
				if (_redSprite == null) {
					_redSprite = new ResourceSprite (string.Format ("{0}_red", Path.GetFileNameWithoutExtension (spriteName)));
				}
				return _redSprite;
			}

			if (team == 1) {
				if (_blueSprite == null) {
					_blueSprite = new ResourceSprite (string.Format ("{0}_blue", Path.GetFileNameWithoutExtension (spriteName)));
				}
				return _blueSprite;
			}
		}

		if (_sprite == null) {
			_sprite = new ResourceSprite(spriteName);
		}
		return _sprite;

	}

	/// <summary>
	/// The first loaded image, or null when no image children were read.
	/// </summary>
	public Sprite icon {
		get {
			if (images.Count == 0) {
				return null;
			}

			return images [0];
		}
	}

	/// <summary>
	/// Builds a skill from its XML node: common fields first, then the type switch, then fields
	/// shared by all types, and finally the CHARGE and CHANGE collections. Returns null when image
	/// selection yields no list.
	/// </summary>
	public static ResourceSkill LoadFrom(XmlNode n)
	{
		var a = new ResourceSkill(int.Parse(n.Attributes["id"].InnerText));

		a.name = Utility.GetChildText(n, "name");
		a.desc = Utility.GetChildText(n, "desc");
		a.spriteName = Utility.GetChildText(n, "sprite");
		a.coolTime = Utility.GetChildFloat(n, "coolTime", 1.5f);

		XmlNodeList imageList = n.SelectNodes("image");
		if (imageList == null)
		{
			Utility.Log("skill has no image list");
			return null;
		}

		for (int j = 0; j < imageList.Count; ++j)
		{
			// Each image child names a sprite under Images/Skill/.
			a.images.Add((Sprite)Utility.LoadResource("Images/Skill/" + imageList[j].InnerText, typeof(Sprite), true));
		}

		// Lowercased, so type matching ignores case.
		var type = n.SelectSingleNode("effectType").InnerText.ToLower();
		if (type.Equals("direct"))
		{
			a.effectType = ResourceSkill.EffectType.DIRECT;
		}
		else if (type.Equals("shot"))
		{
			a.effectType = ResourceSkill.EffectType.THROW;
			a.shotDistance = float.Parse(Utility.GetChildText(n, "distance","20"), System.Globalization.CultureInfo.InvariantCulture);
			a.shotSpeed = float.Parse(Utility.GetChildText(n, "speed", "20"), System.Globalization.CultureInfo.InvariantCulture);
		}
		else if (type.Equals("pressing"))
		{
			a.effectType = ResourceSkill.EffectType.PRESSING;
		}
		else if (type.Equals("explode"))
		{
			a.effectType = ResourceSkill.EffectType.EXPLODE;
			a.shotDistance = float.Parse(Utility.GetChildText(n, "range", "1"), System.Globalization.CultureInfo.InvariantCulture);
			a.shotSpeed = float.Parse(Utility.GetChildText(n, "speed", "20"), System.Globalization.CultureInfo.InvariantCulture);
			a.explodingTime = float.Parse(Utility.GetChildText(n, "explode_time", "1"), System.Globalization.CultureInfo.InvariantCulture);
			a.explodingRange = float.Parse (Utility.GetChildText (n, "explosion_range", "1"), System.Globalization.CultureInfo.InvariantCulture);
		}
		else if (type.Equals("witch"))
		{
			a.effectType = ResourceSkill.EffectType.WITCH;
		}
		else if (type.Equals("dash_attack"))
		{
			a.effectType = ResourceSkill.EffectType.DASH_ATTACK;
		}
		//버프는 여러개의 버프가 중첩되는 스킬이 있을 수 있다. 하나만 있는 것이 아니다. 그건 외부에서 관리
		else if (type.Equals("buff"))
		{
			a.effectType = ResourceSkill.EffectType.BUFF;
		}
		else if (type.Equals("push"))
		{
			a.effectType = ResourceSkill.EffectType.PUSH;
		}
		else if (type.Equals("dash"))
		{
			a.effectType = ResourceSkill.EffectType.NONE;
		}
		else if (type.Equals("effect"))
		{
			a.effectType = ResourceSkill.EffectType.EFFECT;
		}
		else if (type.Equals("ep3_boss"))
		{
			a.effectType = ResourceSkill.EffectType.EP3_BOSS;
		}
		else if (type.Equals("charge"))
		{
			a.effectType = ResourceSkill.EffectType.CHARGE;
		}
		else if (type.Equals("change"))
		{
			a.effectType = ResourceSkill.EffectType.CHANGE;
		}
		else if (type.Equals("charge_start"))
		{
			a.effectType = ResourceSkill.EffectType.CHARGE_START;
		}

		a.shotRange = float.Parse(Utility.GetChildText(n, "range", "5"), System.Globalization.CultureInfo.InvariantCulture);
		a.shotSound = Utility.GetChildText(n, "sound");
		// Keeps only the file name, e.g. "sfx/hit.wav" becomes "hit".
		if (a.shotSound != null)
		{
			a.shotSound = Path.GetFileNameWithoutExtension(a.shotSound);
		}
		a.penetration = Utility.GetChildBoolean(n, "penetration", false);
		// The fallback keeps the explode value for explode skills and gives -1 to all others.
		a.explodingTime = Utility.GetChildFloat(n, "explosion_time", a.effectType == ResourceSkill.EffectType.EXPLODE ? (float)a.explodingTime : -1f);
		a.explodingDamage = Utility.GetChildInt(n, "explosion_dmg", -1);
		a.shotAreaWidth = Utility.GetChildInt (n, "width", 1);
		a.shotAreaHeight = Utility.GetChildInt (n, "height", 1);
		a.shotAreaStartPos = Utility.GetChildInt (n, "startpos", 1);

		a.effect = Utility.GetChildText(n, "effect");
		a.effectTime = Utility.GetChildFloat(n, "effectTime", -1);
		a.effectRotate = Utility.GetChildBoolean(n, "rotate", false);
		a.effectRotateAccordingSkill = Utility.GetChildBoolean(n, "rotateAccordingSkill", false);
		a.effectX = Utility.GetChildFloat(n, "effectX", -1f);
		a.effectY = Utility.GetChildFloat(n, "effectY", -1f);
		a.effectTrigger = Utility.GetChildText(n, "trigger", null);
		a.effectHasDirection = Utility.GetChildBoolean(n, "hasDirection", false);
		a.effectOnUnit = Utility.GetChildBoolean(n, "onUnit", false);
		a.effectOnUnitBottom = Utility.GetChildBoolean(n, "onUnitBottom", false);
		a.effectOnSkillBottom = Utility.GetChildBoolean(n, "onSkillBottom", false);
		a.effectHeight = Utility.GetChildInt(n, "onUnitHeight", -1);
		a.effectOnUsingPos = Utility.GetChildBoolean(n, "onUsingPos", false);
		a.teamColorEffect = Utility.GetChildBoolean(n, "teamColorEffect", false);
		a.pressingCheckPeriod = Utility.GetChildFloat(n, "pressingCheckPeriod", 0.1f);

		a.isDash = Utility.GetChildBoolean(n, "isDash", false);
		a.dashInvincibleTime = Utility.GetChildFloat(n, "dashInvincibleTime", -1f);
		a.dashSpeed = Utility.GetChildFloat(n, "dashSpeed", -1f);
		a.dashRange = Utility.GetChildInt(n, "dashRange", -1);
		a.dashStartDelay = Utility.GetChildFloat(n, "dashStartDelay", -1f);
		a.dashFinalDelay = Utility.GetChildFloat(n, "dashFinalDelay", -1f);
		a.dashTurnBack = Utility.GetChildBoolean(n, "dashTurnBack", false);
		a.dashStartTurnBack = Utility.GetChildBoolean(n, "dashStartTurnBack", false);
		a.dashSoundOff = Utility.GetChildBoolean(n, "dashSoundOff", false);
		a.isDashAttack = Utility.GetChildBoolean(n, "isDashAttack", false);
		a.dashAttackWidth = Utility.GetChildInt(n, "dashAttackWidth", -1);

		a.buffSkill = Utility.GetChildInt(n, "skill", -1);
		a.buffCancelSkill = Utility.GetChildInt(n, "cancelSkill", -1);
		a.buffEffectSkill = Utility.GetChildInt(n, "effectSkill", -1);
		a.buffDuration = Utility.GetChildFloat(n, "duration", -1);
		a.buffMovability = Utility.GetChildBoolean(n, "movability", false);

		a.chargeStartSkill = Utility.GetChildInt(n, "skill", -1);

		// Reads "speed", the same child shot and explode skills use for shotSpeed.
		a.pushSpeed = Utility.GetChildFloat(n, "speed", 0);
		a.pushLength = Utility.GetChildInt(n, "length", 1);
		a.useAttackedEffect = Utility.GetChildBoolean(n, "attackEffect", true);

		// Only CHARGE skills build chargeSkillMap; for other types it stays null.
		if (a.effectType == ResourceSkill.EffectType.CHARGE)
		{
			a.canMoveDuringCharge = Utility.GetChildBoolean(n, "canMove", true);

			a.chargeSkillMap = new Dictionary<float, int>();
			float maxTime = -1f;
			XmlNodeList chargeList = n.SelectNodes("skill");
			for (int i = 0; i < chargeList.Count; i++)
			{
				XmlNode chargeNode = chargeList[i];

				float time = Utility.GetAttributeFloat(chargeNode, "time", -1f);
				int skill = Utility.GetAttributeInt(chargeNode, "skillID", -1);
				// Entries with a negative time or a skillID of 0 or less are skipped. A repeated
				// valid time makes Dictionary.Add throw.
				if (time < 0 || skill <= 0)
				{
					continue;
				}

				a.chargeSkillMap.Add(time, skill);

				if (time > maxTime)
				{
					maxTime = time;
				}
			}

			// When no valid time is above 0, for example only one entry at time 0, the sorted list
			// and maxChargeTime are left unset.
			if (maxTime > 0)
			{
				a.maxChargeTime = maxTime;
				a._chargeTimeList = a.chargeSkillMap.Keys.ToList();
				a._chargeTimeList.Sort();
			}
		}

		if (a.effectType == ResourceSkill.EffectType.CHANGE)
		{
			// 1 steps through the list in order and 2 picks at random; the default -1 matches
			// neither mode.
			a.changeType = Utility.GetChildInt(n, "type", -1);

			a.changeSkills = new List<int>();
			XmlNodeList skillList = n.SelectNodes("change_skill");
			for (int i = 0; i < skillList.Count; i++) {
				// Each change_skill text is parsed as an integer skill id.
				a.changeSkills.Add(int.Parse(skillList[i].InnerText));
			}
		}

		return a;
	}

	/// <summary>
	/// Returns the skill of the largest threshold strictly below chargingTime. With thresholds [0,
	/// 1, 2.5] and 1.2, the loop sets curCharge to 0, then 1, and stops at 2.5, so the skill stored
	/// at 1 is returned; a time of exactly 1 gives the skill at 0. A time at or below the first
	/// threshold leaves -1, which is never a key, so the method returns -1.
	/// </summary>
	public int GetChargeSkill(float chargingTime)
	{
		if (effectType != ResourceSkill.EffectType.CHARGE)
		{
			return -1;
		}

		float curCharge = -1;
		for (int i = 0; i < _chargeTimeList.Count; i++)
		{
			if (chargingTime <= _chargeTimeList[i])
			{
				break;
			}
			curCharge = _chargeTimeList[i];
		}

		if (!chargeSkillMap.ContainsKey(curCharge))
		{
			return -1;
		}

		return chargeSkillMap[curCharge];
	}

	/// <summary>
	/// The index moves before the read. With type 1, three skills and index 0, the first call
	/// returns changeSkills[1] and later calls cycle back through 0. With type 2, Random.Range on
	/// ints excludes the upper bound, so any index from 0 to Count-1 can come up. With any other
	/// type, the current skill is returned again.
	/// </summary>
	public int GetNextChangeSkill()
	{
		if (changeSkills.Count == 0)
		{
			return -1;
		}

		var type = changeType;

		if (type == 1)
		{
			this._curChangeSkillIdx = (this._curChangeSkillIdx + 1) % changeSkills.Count;
		}
		else if (type == 2)
		{

			this._curChangeSkillIdx = UnityEngine.Random.Range(0, changeSkills.Count);
		}


		return changeSkills[this._curChangeSkillIdx];
	}

	public int GetCurChangeSkill()
	{
		// Returns -1 for an empty list or an index past its end.
		if (changeSkills.Count <= _curChangeSkillIdx)
		{
			return -1;
		}

		return changeSkills[_curChangeSkillIdx];
	}
}
