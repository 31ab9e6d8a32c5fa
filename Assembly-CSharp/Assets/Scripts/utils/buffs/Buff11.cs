/*
 * On the local human player's unit, flickers the circle mask and starts a coroutine that turns on
 * the scene's zombie light 1.65 seconds later; destroy turns the light back off.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class Buff11 : BuffBase
{
    public ObscuredBool isValid = true;
    private bool ownsZombieLight = false;
    public Buff11(MovableUnit unit, int dataID, float time)
        : base(unit, dataID, time)
    {
        var player = GameManager.Get().myPlayerUnit;
        if (unit == player && Constants.EnemyTag.IsHuman(player.unitInfo.enemyTag))
        {
            ownsZombieLight = true;
            Scene_Game.Get().circleMask.flicker();
            unit.StartCoroutine(WaitAndZombieLight());
        }
    }
    IEnumerator WaitAndZombieLight()
    {
        yield return new WaitForSeconds(1.65f);
        // Checked after the wait so that a buff destroyed during the delay cannot switch the light
        // on.
        if (isValid)
            Scene_Game.Get().zombieLight = true;
    }
    public override void destroy()
    {
        base.destroy();
        isValid = false;
        // Only the instance that may have set the light resets it.
        if (ownsZombieLight)
            Scene_Game.Get().zombieLight = false;
    }
}
