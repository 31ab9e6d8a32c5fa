/*
 * Global static switch the wood effect checks before applying shadows.
 */
using UnityEngine;

public class _2DxFX : MonoBehaviour {



public static bool ActiveShadow = true;

}
