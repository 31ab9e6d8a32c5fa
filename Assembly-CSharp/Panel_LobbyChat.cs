/*
 * Component with no fields or methods.
 */
using UnityEngine;

using sylefen;

public class Panel_LobbyChat : MonoBehaviour
{
}
