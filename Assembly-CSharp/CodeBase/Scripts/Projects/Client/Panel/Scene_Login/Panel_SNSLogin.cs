/*
 * Popup panel with no members of its own; all its behavior comes from PopupPanel.
 */
using UnityEngine;

public class Panel_SNSLogin : PopupPanel
{
}
