/*
 * Enables the unit's trail when created and disables it on destroy, after the base cleanup.
 */
using UnityEngine;

public class Buff12 : BuffBase
{
    public Buff12(MovableUnit unit, int dataID, float time)
        : base(unit, dataID, time)
    {
        unit.trailEnabled = true;
    }
    public override void destroy()
    {
        base.destroy();
        unit.trailEnabled = false;
    }
}
