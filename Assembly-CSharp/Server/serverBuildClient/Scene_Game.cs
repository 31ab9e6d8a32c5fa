using UnityEngine;
using sylefen;

public partial class Scene_Game : Scene_Base
{
}
