/*
 * Calls equipOneshotSkill(301, 1) on the game scene when the buff lands on the local player's
 * unit; nothing is undone on destroy.
 */
using UnityEngine;

public class Buff3 : BuffBase
{
    public Buff3(MovableUnit unit, int dataID , float time) : base(unit, dataID, time)
    {
        MyPlayerUnit player = GameManager.Get().myPlayerUnit;
        if (unit == player)
        {
            Scene_Game.Get().equipOneshotSkill(301, 1);
        }
    }
}
