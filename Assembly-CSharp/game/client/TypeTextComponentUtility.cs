/*
 * Extension methods on Text that hand the typing work to a TypeTextComponent on the same
 * GameObject. Each method first adds that component if the label lacks one, so any of them can be
 * called first.
 */
using UnityEngine;
using UnityEngine.UI;

public static class TypeTextComponentUtility
{
    /// <summary>
    /// Passes the text and speed to the component, then the completion callback, which may be null.
    /// </summary>
    public static void TypeText(this Text label, string text, float speed = 0.05f, TypeTextComponent.OnComplete onComplete = null)
    {
        TypeTextComponent typeTextComp = label.GetComponent<TypeTextComponent>();
        if (typeTextComp == null)
        {
            typeTextComp = label.gameObject.AddComponent<TypeTextComponent>();
        }
        
        typeTextComp.SetText(text, speed);
        typeTextComp.SetOnComplete(onComplete);
    }
    
    /// <summary>
    /// Even this query attaches a TypeTextComponent when the label has none.
    /// </summary>
    public static bool IsSkippable(this Text label)
    {
        TypeTextComponent typeTextComp = label.GetComponent<TypeTextComponent>();
        if (typeTextComp == null)
        {
            typeTextComp = label.gameObject.AddComponent<TypeTextComponent>();
        }
        
        return typeTextComp.IsSkippable();
    }
    
    public static void SkipTypeText(this Text label)
    {
        TypeTextComponent typeTextComp = label.GetComponent<TypeTextComponent>();
        if (typeTextComp == null)
        {
            typeTextComp = label.gameObject.AddComponent<TypeTextComponent>();
        }
        
        typeTextComp.SkipTypeText();
    }
}
