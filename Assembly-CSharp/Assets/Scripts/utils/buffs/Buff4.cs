/*
 * Calls equipOneshotSkill(302, 1) on the game scene when the buff lands on the local player's
 * unit; nothing is undone on destroy.
 */
using UnityEngine;

public class Buff4 : BuffBase
{
    public Buff4(MovableUnit unit, int dataID, float time) : base(unit, dataID, time)
    {
        MyPlayerUnit player = GameManager.Get().myPlayerUnit;
        if (unit == player)
        {
            Scene_Game.Get().equipOneshotSkill(302, 1);
        }

    }

}
