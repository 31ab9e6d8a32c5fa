/*
 * Lets TypeTextComponent drive a UILabel: UITypeText writes whatever text the base class passes to
 * Show into the label on its own GameObject. UITypeTextUtility finds or adds that component for a
 * label, so callers only ever hold the label.
 */
using UnityEngine;

public class UITypeText : TypeTextComponent
{
    protected override void Show(string text)
    {
        GetComponent<UILabel>().text = text;
    }
}

public static class UITypeTextUtility
{
    private static UITypeText Get(UILabel label)
    {
        UITypeText typeText = label.GetComponent<UITypeText>();
        // A missing component is added on first use, even by IsSkippable or SkipTypeText, so all
        // calls for one label share one UITypeText.
        if (typeText == null)
        {
            typeText = label.gameObject.AddComponent<UITypeText>();
        }

        return typeText;
    }

    public static void TypeText(UILabel label, string text, float speed = 0.05f, UITypeText.OnComplete onComplete = null)
    {
        UITypeText typeText = Get(label);
        typeText.SetOnComplete(onComplete);
        typeText.SetText(text, speed);
    }

    public static bool IsSkippable(UILabel label)
    {
        return Get(label).IsSkippable();
    }

    public static void SkipTypeText(UILabel label)
    {
        Get(label).SkipTypeText();
    }
}
