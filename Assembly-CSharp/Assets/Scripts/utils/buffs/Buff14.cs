/*
 * Calls equipOneshotSkill(200, 1) on the game scene when the buff lands on the local player's
 * unit; nothing is undone on destroy.
 */
using UnityEngine;

public class Buff14 : BuffBase
{
    public Buff14(MovableUnit unit, int dataID, float time)
        : base(unit, dataID, time)
    {
        var player = GameManager.Get().myPlayerUnit;
        if (unit == player)
            Scene_Game.Get().equipOneshotSkill(200, 1);
    }
}
