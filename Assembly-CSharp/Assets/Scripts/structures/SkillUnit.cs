/*
 * Pairs a skill resource, looked up by ID when constructed, with a level, and returns that skill's
 * description.
 */
using UnityEngine;


public class SkillUnit
{
    public ResourceSkill resource;
    public int level;

    public SkillUnit(int dataID,int level)
    {
        this.resource = ResourceManager.get().getSkillByID(dataID);
        this.level = level;
    }

    public string getDescription()
    {
        return resource.desc;
    }

}
