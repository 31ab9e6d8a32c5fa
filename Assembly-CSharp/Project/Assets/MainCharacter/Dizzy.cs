/*
 * MonoBehaviour with no members, so it does nothing by itself.
 */
using UnityEngine;

public class Dizzy : MonoBehaviour
{
}
