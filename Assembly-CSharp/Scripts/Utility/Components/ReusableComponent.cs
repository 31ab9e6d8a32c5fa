/*
 * Marks a prefab root for reuse in lists. It holds a Type that is set through SetType and read
 * through type, and it caches its Button the first time it is read.
 */
using UnityEngine;

using System;
using UnityEngine.UI;
using Sylefen.Extensions;

//Used for reusable lists. Add this to root object of prefab
public class ReusableComponent : CachedRectTransform
{
    private Type _type;

    public Type type
    {
        get
        {
            return _type;
        }
    }

    public void SetType(Type type)
    {
        _type = type;
    }

    #region cached

    private Button _button;
    public Button button
    {
        get
        {
            // While no Button is found, each read repeats the lookup.
            if(_button == null)
                _button = GetComponent<Button>();

            return _button;
        }
    }

    #endregion
}
