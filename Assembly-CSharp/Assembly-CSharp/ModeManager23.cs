/*
 * Each update scales the units with data IDs 1200 and 1201 by the first and second score. It
 * writes addScale only when the value changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ModeManager23 : ModeManagerBase
{
    float _cachedRedScale;

    float _cachedBlueScale;

    public ModeManager23(Room room) : base (room)
    {
    }

    public override void update(float dt){
        Scene_Game main = Scene_Game.Get();
        List<int> scores = GameManager.Get().room.troom.scores;
        MovableUnit unitByDataID = main.GetUnitByDataID(1200L);

        if (unitByDataID != null){
            // Each 50 points adds 0.05 scale, so a score of 100 gives 100 / 50 * 0.05 = 0.1.
            float num = scores[0] / 50f * 0.05f;
            // The cached value starts at 0, so a zero score never triggers a write.
            if (Math.Abs(_cachedRedScale - num) > 0.0001f)
            {
                unitByDataID.addScale = num;
                _cachedRedScale = num;
            }
        }

       var unitByDataID2 = main.GetUnitByDataID(1201L);
        if (unitByDataID2 != null){
            float num2 = scores[1] / 50f * 0.05f;

            if (Math.Abs(_cachedBlueScale - num2) > 0.0001f)
            {
                unitByDataID2.addScale = num2;
                _cachedBlueScale = num2;
            }
        }
    }
}
