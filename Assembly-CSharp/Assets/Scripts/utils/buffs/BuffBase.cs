/*
 * Base class for a timed buff on a unit: update subtracts elapsed time from the remaining time,
 * isValid reports whether any time is left, and subclasses override start and destroy for setup
 * and cleanup.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BuffBase
{
    public MovableUnit unit;
    public ObscuredInt dataID;
    public ObscuredFloat time;
    protected BuffBase(MovableUnit unit, int dataID,float time)
    {
        this.unit = unit;
        this.dataID = dataID;
        this.time = time;
    }
    public bool isValid()
    {
        return this.time > 0;
    }
    public virtual void update(float dt)
    {
        time = (float)time - dt;
    }

    public virtual void start()
    {

    }

    public virtual void destroy()
    {

    }

}
