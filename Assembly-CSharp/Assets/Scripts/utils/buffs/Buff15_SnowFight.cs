/*
 * Attaches an animated aura sprite from the buffs atlas as a child of the unit, at local z -50,
 * and destroys that child on destroy.
 */
using System;
using UnityEngine;

public class Buff15_SnowFight : BuffBase
{
    public GameObject shieldSprite;
    public Buff15_SnowFight(MovableUnit unit, int dataID, float time)
        : base(unit, dataID, time)
    {
        shieldSprite = new GameObject("shield");
        shieldSprite.transform.parent = unit.transform;
        shieldSprite.transform.localPosition = new Vector3(0, 0, -50);
        var sprite = shieldSprite.AddComponent<GameSprite>();
        sprite.atlas = DataManager.get().buffsAtlas;
        sprite.actionName = "animAura";
        sprite.MakePixelPerfect();

        // If either of the first two quick-skill slots holds 810, the aura moves down 10 and plays
        // animAura2 instead; this reads indexes 0 and 1, so at least two slots are needed.
        var sklIDs = unit.unitInfo.settings.quickSkillIDs;
        if (sklIDs[0] == 810 || sklIDs[1] == 810)
        {
            shieldSprite.transform.localPosition += new Vector3(0, -10);
            sprite.actionName = "animAura2";
            sprite.MakePixelPerfect();
        }
    }
    public override void destroy()
    {
        // Unity's overloaded null check also skips a sprite that is already destroyed.
        if(shieldSprite != null)
            UnityEngine.Object.Destroy(shieldSprite);
    }
}
