using UnityEngine;

public partial class Scene_Game : Scene_Base
{
}
