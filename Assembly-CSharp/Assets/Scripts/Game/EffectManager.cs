/*
 * Plays a timed bonus banner made of three scaled sprites. Start points all three sprites at the
 * image-text atlas from DataManager. Play runs a coroutine that shows the pieces in turn, pops
 * each to 1.2 scale and settles it to 1, then hides them all.
 */
using UnityEngine;
using sylefen;
using System;
using System.Collections;
using System.Collections.Generic;
using Effect;
using Rand = UnityEngine.Random;
public class BonusTime : MonoBehaviour {

  [SerializeField]
  private TweenScale _awesomepiece;

  [SerializeField]
  private TweenScale _bonus;

  [SerializeField]
  private TweenScale _time;
  
  /// <summary>
  /// Each call starts a separate coroutine, so overlapping calls interleave their show and hide
  /// steps.
  /// </summary>
  public void Play() {
    StartCoroutine(PlayCoroutine());
  }

  public void Start() {
    UISprite awesomepiece = _awesomepiece.GetComponent<UISprite>();
    UISprite bonus = _bonus.GetComponent<UISprite>();
    UISprite time = _time.GetComponent<UISprite>();
    awesomepiece.atlas = DataManager.get().imageTextAtlas;
    bonus.atlas = DataManager.get().imageTextAtlas;
    time.atlas = DataManager.get().imageTextAtlas;
  }

  /// <summary>
  /// One run lasts about 2.98 seconds: 0.8 + 0.16 + 0.16 + 1.7 + 0.16.
  /// </summary>
  private IEnumerator PlayCoroutine () {
    Utility.SetActive(_awesomepiece, true);
    To120 (_awesomepiece);
    To100 (_bonus);
    To100 (_time);
    
    yield return new WaitForSeconds (0.8f); 
    To100 (_awesomepiece);

    yield return new WaitForSeconds (0.16f); 
    Utility.SetActive(_bonus, true);

    yield return new WaitForSeconds (0.16f);
    // _bonus pops again as _time appears, and both stay up for 1.7 seconds.
    To120 (_bonus);
    Utility.SetActive(_time, true);

    yield return new WaitForSeconds (1.7f);

    To100 (_bonus);
    Utility.SetActive(_time, false);

    yield return new WaitForSeconds (0.16f);
    Utility.SetActive(_awesomepiece, false);
    Utility.SetActive(_bonus, false);
    Utility.SetActive(_time, false);
  }

  /// <summary>
  /// Resetting first restarts the tween from zero instead of continuing it. The two-argument
  /// Vector3 leaves z at 0, so only x and y grow, to 1.2 in 0.16 seconds.
  /// </summary>
  private void To120(TweenScale ts) {
    ts.ResetToBeginning();
    ts.from = new Vector3(0,0);
    ts.to = new Vector3(1.2f, 1.2f);
    ts.duration = 0.16f;
    ts.PlayForward();
  }

  private void To100(TweenScale ts) {
    ts.ResetToBeginning();
    ts.from = new Vector3(1.2f, 1.2f);
    ts.to = new Vector3(1f, 1f);
    ts.duration = 0.16f;
    ts.PlayForward();
  }
}
