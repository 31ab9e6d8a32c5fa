/*
 * Base for per-mode room logic: it holds the room and offers empty state, update and GUI hooks for
 * subclasses to override.
 */
using UnityEngine;

public class ModeManagerBase
{
    protected Room room = null;

    public ModeManagerBase(Room room){
        this.room = room;
    }

    public virtual void handleBeginState(int state)
    {
    }

    public virtual void update(float dt){
    }

    public virtual void refreshGUI()
    {
    }
}
