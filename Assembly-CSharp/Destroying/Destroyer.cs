#if UNITY_EDITOR
#define DEBUGGING
#endif
using System;
using System.Diagnostics.CodeAnalysis;

using Module1 = sylefenSerializer.Module1;
using UnityEngine;

public class Destroyer : MonoBehaviour
{
	//##################################################
    public void Bye()   //  Animation event
	//##################################################
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
