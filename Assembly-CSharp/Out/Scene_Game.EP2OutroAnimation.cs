/*
 * Plays the episode-two outro as one coroutine, timed entirely by WaitForSeconds. It spawns two
 * outro prefabs, hides gameplay particles and UI, and sets the outro and effect flags. It then
 * fades full-screen white, black and red sprite masks in and out with TweenAlpha, in step with
 * sounds, an orange grayscale filter, an accelerating sound loop and a camera shake. It ends by
 * showing defense2_ending and calling OnDefense2OutroEnd(false). Each wait is sized to the tween
 * before it, so changing one duration shifts everything after it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class Scene_Game : Scene_Base {

        protected override IEnumerator EP2_OutroAnimation() {
        GameObject outroObjectPrefab = Resources.Load(Module1.no<string>(177567906u), typeof(GameObject)) as GameObject;
        GameObject outroAnimPrefab = Resources.Load(Module1.np<string>(1407608503u), typeof(GameObject)) as GameObject;

        // Both prefabs go under worldCanvas at the same local position, (400, 387), so they
        // overlap; each is switched on later with its own SetActive(true) call.
        EP2_OutroObject = NGUITools.AddChild(worldCanvas.gameObject, outroObjectPrefab);
        EP2_OutroObject.transform.localPosition = new Vector3(400f, 387f);
        OutroAnim = NGUITools.AddChild(worldCanvas.gameObject, outroAnimPrefab).GetComponent<Animator>();
        OutroAnim.transform.localPosition = new Vector3(400f, 387f);

        // Each particle object is null-checked and skipped if absent; the mask and panel fields
        // below are used without checks.
        if(particleGlass != null)
            particleGlass.gameObject.SetActive(false);

        if(particleDust!=null)
            particleDust.gameObject.SetActive(false);

        if (particleShake != null)
            particleShake.gameObject.SetActive(false);

        Utility.SetActive(defense2BossHP, false);

        // These flags are set here and are not cleared anywhere in this coroutine.
        _isDuringDefense2Outro = true;
        _isDuringEffect = true;

        UpdateUnitLayouts(false, false);

        circleMask.GetComponent<MeshRenderer>().enabled = false;
        Utility.SetActive(inGamePanel, false);
        Utility.SetActive(commonPanel, false);
        Utility.SetActive(chattingManager, false);

        // The mask is parented to this scene object rather than worldCanvas, sized 1680x800, and
        // drawn at depth 100.
        whiteMask = NGUITools.AddChild<UI2DSprite>(this.gameObject);

        whiteMask.sprite2D = Utility.LoadResource("Image/UI_tmp/common/white_box", typeof(Sprite), true) as Sprite;
        whiteMask.SetDimensions(1680, 800);

        whiteMask.depth = 100;

        if (elevatorFg != null)
            elevatorFg.SetTrigger("exit");

        // The white mask covers the elevator exit trigger for this half second before it fades.
        yield return new WaitForSeconds(0.5f);

        if (EP2_OutroObject != null)
            EP2_OutroObject.SetActive(true);

        // This tween is reused for every later white flash, so each reuse sets from/to/duration
        // and then ResetToBeginning before PlayForward; otherwise it would not restart from the
        // new start value.
        TweenAlpha ta = whiteMask.gameObject.AddComponent<TweenAlpha>();

        ta.from = 1f;
        ta.to = 0f;
        ta.duration = 2f;
        ta.ResetToBeginning();
        ta.PlayForward();

        // The 2 s fade-out is followed by 3 s of the visible outro object.
        yield return new WaitForSeconds(5f);

        blackMask = NGUITools.AddChild<UI2DSprite>(this.gameObject);

        blackMask.sprite2D = Utility.LoadResource("Image/UI_tmp/common/black_box", typeof(Sprite), true) as Sprite;
        blackMask.SetDimensions(1680, 800);
        // Depth 101 keeps black above both the white and red masks, which use depth 100.
        blackMask.depth = 101;

        TweenAlpha ta2 = blackMask.gameObject.AddComponent<TweenAlpha>();

        ta2.from = 0f;
        ta2.to = 1f;
        ta2.duration = 0.5f;

        // This wait equals the 0.5 s black fade configured above, so the outro object is hidden
        // once the screen is dark.
        yield return new WaitForSeconds(0.5f);

        if (EP2_OutroObject != null)
            EP2_OutroObject.SetActive(false);

        yield return new WaitForSeconds(0.5f);

        AudioController.Play(Module1.nq<string>(3083060153u));
        yield return new WaitForSeconds(1f);

        SetEffectStart(new Vector3(400f, 435f, 0f), true);

        if (OutroAnim != null)
            OutroAnim.gameObject.SetActive(true);

        // The boss exit and the hidden players change while the screen is black; the fade-out at
        // 96 then reveals them.
        setEP2BossMode("exit");
        HidePlayersOld();

        yield return new WaitForSeconds(1f);

        ta2.from = 1f;
        ta2.to = 0f;
        ta2.duration = 0.5f;
        ta2.ResetToBeginning();
        ta2.PlayForward();

        yield return new WaitForSeconds(4f);

        AudioController.Play(Module1.no<string>(2574245627u));
        yield return new WaitForSeconds(2.7f);

        // The white flash rises in 0.2 s and holds 0.3 s. Under it, the grayscale plus orange
        // photo filter is switched on, then faded out over 0.5 s.
        ta.from = 0f;
        ta.to = 1f;
        ta.duration = 0.2f;
        ta.ResetToBeginning();
        ta.PlayForward();

        yield return new WaitForSeconds(0.5f);

        SetGrayscale(true);
        photoFilter.enabled = true;
        photoFilter.color = new Color(1f, 0.5f, 0f);

        ta.from = 1f;
        ta.to = 0f;
        ta.duration = 0.5f;
        ta.ResetToBeginning();
        ta.PlayForward();

        yield return new WaitForSeconds(3.1f);

        // After 3.1 s the flash returns in 0.5 s and the filter is removed under it.
        ta.from = 0f;
        ta.to = 1f;
        ta.duration = 0.5f;
        ta.ResetToBeginning();
        ta.PlayForward();

        yield return new WaitForSeconds(0.7f);

        SetGrayscale(false);
        photoFilter.enabled = false;

        ta.from = 1f;
        ta.to = 0f;
        ta.duration = 0.2f;
        ta.ResetToBeginning();
        ta.PlayForward();

        yield return new WaitForSeconds(1f);

        string loopSound = Module1.nq<string>(3746081027u);
        // There are 16 plays with shrinking gaps, from 0.75 s down to 0.1 s, then a 0.98 s pause.
        // The sum is 5.48 s, so the sound speeds up before the next cue.
        float[] loopDelays = { 0.75f, 0.6f, 0.5f, 0.4f, 0.35f, 0.32f, 0.3f, 0.28f, 0.25f, 0.2f, 0.15f, 0.1f, 0.1f, 0.1f, 0.1f, 0.98f };

        for (int i = 0; i < loopDelays.Length; i ++) {
            AudioController.Play(loopSound);
            yield return new WaitForSeconds(loopDelays[i]);
        }

        AudioController.Play(Module1.np<string>(1023212223u));
        yield return new WaitForSeconds(1.2f);

        ShakeCamera.Shake(12f, 3f);
        AudioController.Play(Module1.no<string>(3561609418u));
        yield return new WaitForSeconds(0.55f);

        redMask = NGUITools.AddChild<UI2DSprite>(this.gameObject);

        redMask.sprite2D = Utility.LoadResource(Module1.np<string>(2067696366u), typeof(Sprite), true) as Sprite;
        redMask.SetDimensions(1680, 800);
        // The red mask fades in over 1.67 s, and the wait matches it. The black tween then covers
        // it in 0.5 s.
        redMask.depth = 100;

        TweenAlpha ta3 = redMask.gameObject.AddComponent<TweenAlpha>();

        ta3.from = 0f;
        ta3.to = 1f;
        ta3.duration = 1.67f;
        ta3.ResetToBeginning();
        ta3.PlayForward();

        yield return new WaitForSeconds(1.67f);

        ta2.from = 0f;
        ta2.to = 1f;
        ta2.duration = 0.5f;
        ta2.ResetToBeginning();
        ta2.PlayForward();

        yield return new WaitForSeconds(1f);

        Utility.SetActive(defense2_ending, true);
        yield return new WaitForSeconds(2.5f);

        // The ending object shows for 2.5 s. The masks created here are not removed before
        // OnDefense2OutroEnd runs.
        Utility.SetActive(defense2_ending, false);
        AudioController.Play(Module1.nq<string>(2059192072u));
        OnDefense2OutroEnd(false);
    }

}
