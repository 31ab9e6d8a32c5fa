/*
 * A dialog choice cell that reports its index to its NPCDialog when clicked.
 */
using UnityEngine;

public class Selection_Cell : MonoBehaviour
{
    public int index;
    public NPCDialog dialog;
    public UILabel label;
    public UISprite icon;
    
    public void OnClick()
    {
        dialog.DialogSelect(index);
    }

}
