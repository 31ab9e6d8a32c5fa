/*
 * Adds only a public panelBlackOut field to the base timed buff; the constructor just forwards its
 * arguments.
 */
using UnityEngine;
using DG.Tweening;

public class Buff1:BuffBase
{
    public GameObject panelBlackOut;

    public Buff1(MovableUnit unit, int dataID ,float time):base(unit, dataID, time)
    {
    }
}
