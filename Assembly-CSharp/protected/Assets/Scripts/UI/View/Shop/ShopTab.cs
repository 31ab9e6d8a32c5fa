/*
 * Holds a shop tab's background sprite for other code to reach.
 */
using UnityEngine;
using UnityEngine.UI;


public class ShopTab : MonoBehaviour
{
	public UISprite background;
}
