/*
 * Keeps one child TabComponent selected and reports clicks to the callback given in Init.
 */
using System;
using UnityEngine;

public class TabManager : MonoBehaviour
{
    Action<int> _onClickTab;

    public void Init(Action<int> onClickTab, bool selectFirst)
    {
        _onClickTab = onClickTab;

        if (selectFirst)
        {
            // Selects index 0 and also fires the callback.
            OnClick(0, true);
        }
    }

    public void OnClick(int index, bool invokeCallback)
    {
        // Includes inactive tabs, so every tab is updated, and only the one whose index matches
        // ends up selected.
        TabComponent[] tabs = GetComponentsInChildren<TabComponent>(true);
        for (int i = 0; i < tabs.Length; i++)
        {
            tabs[i].SetSelected(tabs[i].index == index);
        }

        if (invokeCallback && _onClickTab != null)
        {
            _onClickTab(index);
        }
    }
}
