/*
 * Attaches a sprite playing the "shield" action from the buffs atlas as a child of the unit while
 * the buff lasts, and destroys it on destroy.
 */
using System;
using UnityEngine;

public class Buff2 : BuffBase
{
    public GameObject shieldSprite;
    public Buff2(MovableUnit unit, int dataID, float time) : base(unit, dataID, time)
    {
        shieldSprite = new GameObject("shield");
        shieldSprite.transform.parent = unit.transform;
        shieldSprite.transform.localPosition = new Vector3(0, 0, -50);
        var sprite = shieldSprite.AddComponent<GameSprite>();
        sprite.atlas = DataManager.get().buffsAtlas;
        sprite.actionName = "shield";
        sprite.MakePixelPerfect();
    }

    public override void destroy()
    {
        // Unity's overloaded null check also skips a sprite that was already destroyed, for
        // example together with the unit.
        if (shieldSprite != null)
            UnityEngine.Object.Destroy(shieldSprite);
    }

}
