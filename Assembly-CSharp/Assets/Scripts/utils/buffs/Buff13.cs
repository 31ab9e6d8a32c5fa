/*
 * Timed buff with no behavior of its own; the constructor only forwards to the base.
 */
using UnityEngine;
using DG.Tweening;

public class Buff13 : BuffBase
{
    public Buff13(MovableUnit unit, int dataID, float time)
        : base(unit, dataID, time)
    {
    }
}
