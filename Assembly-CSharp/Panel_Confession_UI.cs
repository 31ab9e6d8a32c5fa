/*
 * Holds the buttons and text that Panel_Confession takes over in Init.
 */
using UnityEngine;
using UnityEngine.UI;

using sylefen;

public class Panel_Confession_UI : MonoBehaviour
{
	public Button acceptBtn;
	public Button rejectBtn;
	public Text content;
}
