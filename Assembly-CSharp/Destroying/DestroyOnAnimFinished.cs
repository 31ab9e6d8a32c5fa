#if UNITY_EDITOR
#define DEBUGGING
#endif
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Module1 = sylefenSerializer.Module1;
using DG.Tweening;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Destroy on animation finished. Animation on this object must have AnimationEvent
/// on last frame with script name AnimFinished.
/// </summary>
public class DestroyOnAnimFinished : PopupPanel
{
    //  Called from animation clip's animation event.
    public void AnimFinished()
    {
        AudioController.StopAll();
        Scene_Lobby scene = Scene_Lobby.Get();
        if (scene != null)
        {
            scene.OnCutSceneFinished();
        }
        GameObject gameObject = this.gameObject;
        UnityEngine.Object.Destroy(gameObject);
    }

    public override bool OnBack()
    {
        if (!isOpen)
        {
            return true;
        }
        AnimFinished();
        return false;
    }
}
