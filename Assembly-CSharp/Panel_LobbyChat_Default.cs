/*
 * Component whose Start and Update hooks do nothing.
 */
using UnityEngine;

using sylefen;

public class Panel_LobbyChat_Default : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
