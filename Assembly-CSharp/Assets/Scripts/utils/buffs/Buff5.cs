/*
 * For the local player's unit, sets the scene's shotDelay to 0.2, animates skill button 0, and
 * refreshes the skill buttons on start; destroy restores the delay from skill 100's coolTime.
 */
using UnityEngine;

public class Buff5 : BuffBase
{
    private ResourceSkill shotSkill;
    public Buff5(MovableUnit unit, int dataID, float time) : base(unit, dataID, time)
    {
        if (GameManager.Get().myPlayerUnit == unit)
        {
            // Loaded under the same local-player check that destroy uses, so it is set whenever
            // destroy reads it.
            shotSkill = ResourceManager.get().getSkillByID(100);
            Scene_Game.Get().shotDelay = 0.2f;
            Scene_Game.Get().animateSkillButton(0);
        }
    }

    public override void start()
    {
        if (GameManager.Get().myPlayerUnit == unit)
            Scene_Game.Get().UpdateSkillButtons();
    }

    public override void destroy()
    {
        if (GameManager.Get().myPlayerUnit == unit)
            Scene_Game.Get().shotDelay = shotSkill.coolTime;
    }

}
