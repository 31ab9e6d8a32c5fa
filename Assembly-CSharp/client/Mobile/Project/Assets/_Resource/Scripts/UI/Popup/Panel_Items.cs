/*
 * Shows the local player's active buffs in the fixed Cell_Item slots each frame, filling them in
 * buff order and hiding the unused ones. Nothing changes in DF2 skill mode or without a player
 * unit.
 */
using UnityEngine;

public class Panel_Items : MonoBehaviour
{
    public Cell_Item[] items;
        
    // Update is called once per frame
    public void Update ()
    {
        int slot = 0;
        var p = GameManager.Get().myPlayerUnit;

        if (p == null)
            return;

        if(Constants.Mode.IsDF2SkillMode(Scene_Game.Get().room.mode))
            return;

        for(int i = 0; i < p.buffs.Count; ++i)
        {
            var buff = p.buffs[i];
            if (slot >= items.Length)
                break;

            // Expired buffs take no slot, so the buffs after them move up.
            if (buff.time <= 0.0f)
                continue;      

            items[slot].gameObject.SetActive(true);
            items[slot].sprite.spriteName = string.Format("{0}", buff.dataID);
            // Adds 1 after truncating, so 0.4 seconds left shows 1, not 0.
            items[slot].label.text = string.Format("{0}", (int)buff.time + 1);
            ++slot;
        }

        for (; slot < items.Length; ++slot)
            Utility.SetActive(items[slot], false);
    }
}
