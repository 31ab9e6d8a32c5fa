/*
 * Read-only chat entry pairing message text with its display color and a ChattingManager.Type
 * category, all set once by the constructor.
 */
using UnityEngine;
using Soldier;
using sylefen;
using UnityEngine.Networking;
using System;

public class ChatObject {
  private string _text;
  private Color _color;
  private ChattingManager.Type _type;

  public ChatObject(string text, Color color, ChattingManager.Type type) {
    _text = text;
    _color = color;
    _type = type;
  }

  public string Text {
    get { return _text; }
  }

  public Color Color {
    get { return _color; }
  }

  public ChattingManager.Type type {
    get { return _type; }
  }
}
