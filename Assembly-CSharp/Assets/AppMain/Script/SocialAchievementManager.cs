/*
 * Reports platform achievements by comparing player state from before and after a change.
 * CheckAchievement first checks the account type, then reports LEVEL_30 on the exact level step
 * from 29 to 30, and reports a skin or arrow achievement when an equipped avatar ID changes to a
 * listed value. Update chooses the platform by account type. Each platform method looks up the
 * achievement's string ID by the enum's ordinal, so the enum and both ID arrays must keep the same
 * order and length. All callers share one instance through Get.
 */
using SimpleJSON;

public class SocialAchievementManager
{
    /// <summary>
    /// Each member's ordinal is also its index into GameCenterIDs and GPGSIDs, so adding or
    /// reordering a member means changing both arrays at the same position.
    /// </summary>
    public enum SocialAchievement
    {
        LEVEL_30,
        SKIN_FAT_ZOMBIE,
        SKIN_BASKETBALL,
        SKIN_BOARDRIDER,
        SKIN_MEDICAL_TEACHER,
        SKIN_MEDIC_ZOMBIE,
        SKIN_NO_EYES_ZOMBIE,
        SKIN_SCHOOL_MEAL,
        SKIN_KOREAN_PLAY,
        SKIN_MEAT_ZOMBIE,
        ARROW_SKIN_FIRE,
        ARROW_SKIN_ICE
    }

    /// <summary>
    /// Indexed by (int)SocialAchievement, so entry 0 belongs to LEVEL_30 and entry 11 belongs to
    /// ARROW_SKIN_ICE.
    /// </summary>
    private readonly string[] GameCenterIDs = new string[]
    {
        "elrolio.zombiekill.level30",
        "elrolio.zombiekill.fat_zombie",
        "elrolio.zombiekill.basketball",
        "elrolio.zombiekill.boardrider",
        "elrolio.zombiekill.medicalteacher",
        "elrolio.zombiekill.medic_zombie",
        "elrolio.zombiekill.no_eyes",
        "elrolio.zombiekill.schoolmeal",
        "elrolio.zombiekill.korean_girl",
        "elrolio.zombiekill.meat_zombie",
        "elrolio.zombiekill.fireArrow",
        "elrolio.zombiekill.iceArrow"
    };

    private readonly string[] GPGSIDs = new string[]
    {
        "GPGS_ACHIEVEMENT_ID_LEVEL_30",              // SocialAchievement.LEVEL_30
        "GPGS_ACHIEVEMENT_ID_SKIN_FAT_ZOMBIE",       // SocialAchievement.SKIN_FAT_ZOMBIE
        "GPGS_ACHIEVEMENT_ID_SKIN_BASKETBALL",       // SocialAchievement.SKIN_BASKETBALL
        "GPGS_ACHIEVEMENT_ID_SKIN_BOARDRIDER",       // SocialAchievement.SKIN_BOARDRIDER
        "GPGS_ACHIEVEMENT_ID_SKIN_MEDICAL_TEACHER",  // SocialAchievement.SKIN_MEDICAL_TEACHER
        "GPGS_ACHIEVEMENT_ID_SKIN_MEDIC_ZOMBIE",     // SocialAchievement.SKIN_MEDIC_ZOMBIE
        "GPGS_ACHIEVEMENT_ID_SKIN_NO_EYES_ZOMBIE",   // SocialAchievement.SKIN_NO_EYES_ZOMBIE
        "GPGS_ACHIEVEMENT_ID_SKIN_SCHOOL_MEAL",      // SocialAchievement.SKIN_SCHOOL_MEAL
        "GPGS_ACHIEVEMENT_ID_SKIN_KOREAN_PLAY",      // SocialAchievement.SKIN_KOREAN_PLAY
        "GPGS_ACHIEVEMENT_ID_SKIN_MEAT_ZOMBIE",      // SocialAchievement.SKIN_MEAT_ZOMBIE
        "GPGS_ACHIEVEMENT_ID_ARROW_SKIN_FIRE",       // SocialAchievement.ARROW_SKIN_FIRE
        "GPGS_ACHIEVEMENT_ID_ARROW_SKIN_ICE"         // SocialAchievement.ARROW_SKIN_ICE
    };

    /// <summary>
    /// Created when the type is first used, and Get returns this same instance every time.
    /// </summary>
    private static SocialAchievementManager _singleton = new SocialAchievementManager();
    public static SocialAchievementManager Get()
    {
        return _singleton;
    }

    /// <summary>
    /// True only for account types 1 and 3, the same two values that Update switches on.
    /// </summary>
    public bool isSupportedAccountType
    {
        get
        {
            return (GameManager.Get().accountType == 1 || GameManager.Get().accountType == 3) ? true : false;
        }
    }

    /// <summary>
    /// Takes the player state before and after one update. Comparing the two, instead of reading
    /// cur alone, keeps an unchanged level or skin from being reported again on every call.
    /// </summary>
    public void CheckAchievement(sylefen.TPlayer old, sylefen.TPlayer cur)
    {
        // FACEBOOK은 실적 제공 없음.
        if (false == isSupportedAccountType)
        {
            Utility.Log("SocialAchievementManager.CheckAchievement: unsupported account type");
            return;
        }

        if (old == null || cur == null)
        {
            Utility.Log("SocialAchievementManager.CheckAchievement: no player data");
            return;
        }

        //-
        // 레벨 30 - 계정 레벨 30 달성
        //-
        if (old.@public != null && cur.@public != null)
        {
            Utility.Log("SocialAchievementManager.CheckAchievement: level");
            // Needs the exact step from 29 to 30, so a jump past 30 in one update, such as 28 to
            // 31, reports nothing.
            if (old.@public.level == 29 &&
                cur.@public.level == 30)
            {
                Update(SocialAchievement.LEVEL_30);
            }
        }

        // Missing private data stops the method here, after the level check above has already run.
        if (old.@private == null || cur.@private == null) return;

        Utility.Log("SocialAchievementManager.CheckAchievement: avatars");

        //-
        // 피터지는 보드 라이더 - 보드 라이더 스킨 획득
        // 의학 선생님   - 의사 선생님 스킨 획득
        // 메디닥터 좀비 - 심슨 의사 스킨 획득
        // 눈구멍 좀비   - 여우가면 스킨 획득
        // 즐거운 급식   - 급식충 스킨 획득
        // K.Play - K_Play 스킨
        // 미트 좀비 - 육포인간
        //-
        int oldHumanSkin = old.@private.humanAvatarID;
        int oldZombieSkin = old.@private.oniAvatarID;
        int oldZombieArrow = old.@private.arrowAvatarID;

        int curHumanSkin = cur.@private.humanAvatarID;
        int curZombieSkin = cur.@private.oniAvatarID;
        int curZombieArrow = cur.@private.arrowAvatarID;

        // The human, zombie and arrow IDs are checked separately, so one call can report up to
        // three avatar achievements as well as the level one.
        if (oldHumanSkin != curHumanSkin)
        {
            Utility.Log("SocialAchievementManager.CheckAchievement: human skin changed");
            // Reports whenever the ID changes to a listed value, so switching away and back
            // reports it again. IDs that are not listed are ignored.
            switch (curHumanSkin)
            {
                case 232: Update(SocialAchievement.SKIN_BASKETBALL); break;
                case 207: Update(SocialAchievement.SKIN_BOARDRIDER); break;
                case 215: Update(SocialAchievement.SKIN_MEDICAL_TEACHER); break;
                case 208: Update(SocialAchievement.SKIN_SCHOOL_MEAL); break;
                case 221: Update(SocialAchievement.SKIN_KOREAN_PLAY); break;
            }
        }

        if (oldZombieSkin != curZombieSkin)
        {
            Utility.Log("SocialAchievementManager.CheckAchievement: zombie skin changed");
            switch (curZombieSkin)
            {
                case 117: Update(SocialAchievement.SKIN_FAT_ZOMBIE); break;
                case 110: Update(SocialAchievement.SKIN_MEDIC_ZOMBIE); break;
                case 109: Update(SocialAchievement.SKIN_NO_EYES_ZOMBIE); break;
                case 122: Update(SocialAchievement.SKIN_MEAT_ZOMBIE); break;
            }
        }

        if (oldZombieArrow != curZombieArrow)
        {
            Utility.Log("SocialAchievementManager.CheckAchievement: arrow skin changed");
            switch (curZombieArrow)
            {
                case 501: Update(SocialAchievement.ARROW_SKIN_FIRE); break;
                case 502: Update(SocialAchievement.ARROW_SKIN_ICE); break;
            }
        }
    }

    private void Update(SocialAchievement achievement)
    {
        // Any other account type falls through without a report.
        switch (GameManager.Get().accountType)
        {
            case 1: // GAMECENTER
                UpdateGameCenter(achievement);
                break;
            case 3: // GPGS
                UpdateGPGS(achievement);
                break;
        }
    }

    private void UpdateGameCenter(SocialAchievement achievement)
    {
        Utility.Log("SocialAchievementManager.Update: " + achievement);
        // Always passes true. A value outside the twelve enum ordinals would go past the end of
        // the array.
        GameCenterManager.Get().SetAchievement(GameCenterIDs[(int)achievement], true);
    }

    private void UpdateGPGS(SocialAchievement achievement)
    {
        Utility.Log("SocialAchievementManager.Update: " + achievement);
        // Uses the same ordinal lookup as UpdateGameCenter, with the parallel GPGSIDs array.
        GooglePlayManager.Get().SetAchievement(GPGSIDs[(int)achievement], true);

    }
}
