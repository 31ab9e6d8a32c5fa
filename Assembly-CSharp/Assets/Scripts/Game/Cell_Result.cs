/*
 * Component holding one player's result row: name, medal, kills, exp and gold widgets, plus two
 * buttons and a bar.
 */
using UnityEngine;
using sylefen;
using sylefenSerializer;

public class Cell_Result : MonoBehaviour {

  public TPlayer tplayer = null;
  public UILabel name;
  public UISprite medal;
  public UILabel kills;
  public UILabel exp;
  public UILabel gold;

  public UIImageButton addToFriendButton;
  public UIImageButton reportButton;
  public GameObject redBar;
}
