/*
 * The constructor's only work is setting the room's box skin unit ID to 1007.
 */
using UnityEngine;

public class ModeManager10 : ModeManagerBase
{
    public ModeManager10(Room room) : base (room)
    {
        while (true){
            room.boxSkinUnitID = 1007;
            break;
        }
    }

    public override void refreshGUI(){
    }
}
