/*
 * Shows the scene's smell panel while this buff is on the local player's unit and hides it again
 * on destroy; other units get only the base timer.
 */
using UnityEngine;

public class Buff10 : BuffBase
{
    public Buff10(MovableUnit unit, int dataID, float time)
        : base(unit, dataID, time)
    {
        var player = GameManager.Get().myPlayerUnit;
        if (unit == player)
            Utility.SetActive(Scene_Game.Get().panelSmell, true);
    }

    public override void destroy()
    {
        base.destroy();
        var player = GameManager.Get().myPlayerUnit;
        if (unit == player)
            Utility.SetActive(Scene_Game.Get().panelSmell, false);
    }
}
