/*
 * Places a pulsing ghost-circle sprite on the unit at the health bar's position. A coroutine
 * running on the unit removes it after three seconds, regardless of how long the buff itself
 * lasts.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;

public class Buff9 : BuffBase
{
    GameObject effectObject;
    public Buff9(MovableUnit unit, int dataID, float time) : base(unit,dataID,time)
    {
        GameObject e = effectObject = new GameObject("Effect");
        e.transform.parent = unit.transform;
        // Takes the health bar's local x and y, with z forced to -155, and the renderer sorting
        // order is raised to 1.
        Vector3 pos = unit.hpBar.transform.localPosition;
        pos.z = -155f;
        e.transform.localPosition = pos;
        GameSprite gs = e.AddComponent<GameSprite>();
        gs.atlas = DataManager.get().buffsAtlas;
        gs.actionName = "ghost_circle";
        gs.GetComponent<Renderer>().sortingOrder = 1;
        
        // The from, to and duration set below replace the Begin arguments, so alpha ping-pongs
        // between 0.5 and 1 over 0.4 seconds each way.
        TweenAlpha ta = TweenAlpha.Begin(e,0.5f,1f);
        ta.from = 0.5f;
        ta.to = 1f;
        ta.duration = 0.4f;
        ta.style = UITweener.Style.PingPong;
        ta.PlayForward();

        unit.StartCoroutine(WaitAndDestroySprite());
        
    }
    IEnumerator WaitAndDestroySprite()
    {
        yield return new WaitForSeconds(3f);
        // Unity's null check skips an effect object that is already destroyed.
        if (effectObject != null)
            UnityEngine.Object.Destroy(effectObject);
    }
}
