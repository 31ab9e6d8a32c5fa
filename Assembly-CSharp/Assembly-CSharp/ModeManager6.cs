/*
 * Each update builds the record label from the five units tagged 1000 to 1004. Each unit shows as
 * a letter A to E with its HP percentage, coloured by its 20-point band from colorForSwitchHP.
 */
using UnityEngine;

public class ModeManager6 : ModeManagerBase
{
    public ModeManager6(Room room) : base (room)
    {
    }

    public override void update(float dt)
    {
        Scene_Game main = Scene_Game.Get();
        string text = string.Empty;

        for (int i = 0; i < 5; i++)
        {
            MovableUnit unitByTag = main.GetUnitByTag(1000 + i);
            int num = 0;

            if (unitByTag != null)
            {
                // Float division, then truncation: 37 of 120 HP gives 30.83, stored as 30. A
                // missing unit shows 0.
                num = (int)((float)unitByTag.unitInfo.hp / (float)unitByTag.unitInfo.maxHP * 100f);
            }

            text += string.Format(Module1.nr<string>(162191745u), new object[]{
                colorForSwitchHP(num),
                (char)(65 + i),
                num
            });
            if (i != 4){
                // The separator goes between entries, not after the fifth.
                text += Module1.ns<string>(4139327673u);
            }
        }

        main.recordLabel.text = text;
    }

    private static string colorForSwitchHP(int hp)
    {
        // Five bands: below 20, 20 to 39, 40 to 59, 60 to 79, and 80 or more.
        if (hp < 20)
        {
            return Module1.no<string>(3199003051u);
        }
        if (hp >= 20 && hp < 40)
        {
            return Module1.ns<string>(2865399736u);
        }
        if (hp >= 40 && hp < 60)
        {
            return Module1.np<string>(2300358776u);
        }
        if (hp >= 60 && hp < 80)
        {
            return Module1.nr<string>(3507137715u);
        }
        return Module1.nq<string>(4271174658u);
    }
}
