/// <summary>
/// Extension methods on int that test a skill ID against fixed values by plain comparison. Most
/// checks accept two IDs, one near 1000 and one near 2000, while the hitman and ranger checks
/// accept one ID each.
/// </summary>
public static class ConstantExtensions
{
    public static bool IsArcherSkill(this int skillID)
    {
        // For example, 1000.IsArcherSkill() and 2000.IsArcherSkill() return true, and 1001 returns
        // false.
        return skillID == 1000 || skillID == 2000;
    }

    public static bool IsChairmanSkill(this int skillID)
    {
        return skillID == 1010 || skillID == 2001;
    }

    public static bool IsFirmanSkill(this int skillID)
    {
        return skillID == 1020 || skillID == 2002;
    }

    public static bool IsMedicSkill(this int skillID)
    {
        return skillID == 1030 || skillID == 2003;
    }

    public static bool IsBombermanSkill(this int skillID)
    {
        return skillID == 1040 || skillID == 2004;
    }

    public static bool IsBackAttackerSkill(this int skillID)
    {
        return skillID == 1050 || skillID == 2005;
    }

    /// <summary>
    /// The three back attacker checks use separate IDs (1050/2005, 1051/2006, 1052/2007), so an ID
    /// matches at most one of them.
    /// </summary>
    public static bool IsBackAttackerHitSkill(this int skillID)
    {
        return skillID == 1051 || skillID == 2006;
    }

    public static bool IsBackAttackerDashSkill(this int skillID)
    {
        return skillID == 1052 || skillID == 2007;
    }

    public static bool IsSwordManDashSkill(this int skillID)
    {
        return skillID == 1060 || skillID == 2008;
    }

    public static bool IsCheerLeaderBuffSkill(this int skillID)
    {
        return skillID == 1070 || skillID == 2009;
    }

    /// <summary>
    /// Buff (1070/2009) and push (1071/2010) are separate IDs, so a cheerleader skill passes only
    /// one of the two checks.
    /// </summary>
    public static bool IsCheerLeaderPushSkill(this int skillID)
    {
        return skillID == 1071 || skillID == 2010;
    }

    public static bool IsHitmanWeakSkill(this int skillID)
    {
        // These single-ID checks have no 2000-range pair, and 1082 matches neither hitman check.
        return skillID == 1081;
    }

    public static bool IsHitmanStrongSkill(this int skillID)
    {
        return skillID == 1083;
    }

    public static bool IsRangerCriticalSkill(this int skillID)
    {
        return skillID == 1091;
    }

    public static bool IsRangerSlowSkill(this int skillID)
    {
        // 1090 matches neither ranger check; only 1091 and 1092 are recognised.
        return skillID == 1092;
    }
}
