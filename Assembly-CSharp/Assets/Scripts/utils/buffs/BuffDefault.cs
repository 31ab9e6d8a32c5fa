/*
 * A concrete buff with only the base timer behavior.
 */
using UnityEngine;

public class BuffDefault : BuffBase
{
    public BuffDefault(MovableUnit unit, int dataID, float time) : base(unit,dataID, time)
    { }
}
