/*
 * Loads the credits prefab, adds it under the world canvas with its own sorting-override canvas,
 * points the follow camera at it, and after 70 seconds ends through the skip handler.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; // import for dictionary

using DG.Tweening;

public partial class Scene_Game
{
    private IEnumerator RunCredits()
    {
        _duringCredits = true;

        GameObject obj = Resources.Load("defense_credit", typeof(GameObject)) as GameObject;

        EndingCredits = (NGUITools.AddChild(worldCanvas.gameObject, obj)).GetComponent<Animator>();
        EndingCredits.transform.localPosition = new Vector3(368, 2018, 0);

        Canvas canvas;
        canvas = (EndingCredits.gameObject).AddComponent<Canvas>();

        canvas.overrideSorting = true; 
        // With override on, order -3 draws it beneath canvases of higher order in its sorting
        // layer.
        canvas.sortingOrder = -3; 

        followCamera.SetTarget(EndingCredits.gameObject);
        _duringCameraMoveEffect = true;
        yield return new WaitForSeconds(70f);
       
        OnClickSkipCredits();
    }
}
