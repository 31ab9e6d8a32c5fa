/*
 * Timed coroutines in Scene_Game stage short in-game cutscenes: a trap-tile reveal under a
 * darkening mask, a fade to black, and intro and outro sequences that end by calling
 * OnDefense2IntroEnd or OnDefense2OutroEnd. Each step is a yield, so a method only advances when
 * Unity resumes it as a coroutine. DarkTileDirecting raises _duringCameraMoveEffect and clears it
 * itself. The intro and outro raise their own flags and leave them set, handing control to the end
 * callbacks.
 */
using System.Collections;
using UnityEngine;

public partial class Scene_Game : Scene_Base
{
    private IEnumerator DarkTileDirecting(Vector2 tilePosition)
    {
        // The flag is cleared only on the last step, so stopping the coroutine early leaves it
        // set.
        _duringCameraMoveEffect = true;
        // The sprite is placed at the fixed world point (2080, 2460).
        tilePosition = new Vector2(2080f, 2460f);
        _trapTileSprite = NGUITools.AddChild<GameSprite>(worldCanvas.gameObject);
        _trapTileSprite.resourceSprite = ResourceManager.@get().getSprite(Module1.no<string>(788692629u));
        _trapTileSprite.actionName = Module1.nq<string>(3200407233u);
        _trapTileSprite.SetOriginPosition(tilePosition);
        // Both renderers of the circle mask stay hidden while the reveal plays and are re-enabled
        // once the mask and sprite are destroyed.
        circleMask.GetComponent<MeshRenderer>().enabled = false;
        circleMask.quad.GetComponent<MeshRenderer>().enabled = false;
        // The camera tracks the trap sprite until SetTarget(null) releases it at the end.
        followCamera.SetTarget(_trapTileSprite.gameObject);
        _darkMask = NGUITools.AddChild<UI2DSprite>(gameObject);
        _darkMask.sprite2D = Utility.LoadResource(Module1.np<string>(2829095591u), typeof(Sprite), true) as Sprite;
        _darkMask.SetDimensions(1680, 800);
        _darkMask.alpha = 0.35f;
        // At depth 100 the dimming overlay draws above lower-depth widgets of the same panel,
        // starting at alpha 0.35.
        _darkMask.depth = 100;
        yield return new WaitForSeconds(2f);

        _trapTileSprite.Play(-1);
        AudioController.Play(Module1.nr<string>(317852838u));
        ShowPlayersEmoticon(Module1.no<string>(4136435571u), 3);
        yield return new WaitForSeconds(0.3f);

        // The overlay darkens from 0.35 to 0.75 in 0.15 s, and the 0.5 s wait covers the whole
        // tween. The tween component is removed when the overlay is destroyed.
        TweenAlpha tween = _darkMask.gameObject.AddComponent<TweenAlpha>();
        tween.from = 0.35f;
        tween.to = 0.75f;
        tween.duration = 0.15f;
        tween.ResetToBeginning();
        tween.PlayForward();
        yield return new WaitForSeconds(0.5f);

        circleMask.GetComponent<MeshRenderer>().enabled = true;
        circleMask.quad.GetComponent<MeshRenderer>().enabled = true;
        // Unity's overloaded null check also treats already-destroyed objects as null, so this
        // skips a second destroy.
        if (_darkMask != null)
        {
            NGUITools.Destroy(_darkMask.gameObject);
        }
        if (_trapTileSprite != null)
        {
            NGUITools.Destroy(_trapTileSprite.gameObject);
        }
        // Pans 1500 units straight down from wherever the camera currently is, over 1 second.
        CameraWalking(followCamera.transform.position, followCamera.transform.position - new Vector3(0f, 1500f, 0f), 1f);
        yield return new WaitForSeconds(0.5f);

        ShakeCamera.Shake(12f, 0.7f);
        followCamera.SetTarget(null);
        _duringCameraMoveEffect = false;
    }

    private IEnumerator FadeInBlack()
    {
        // Alpha is zeroed before activation, so the first visible frame starts transparent rather
        // than at a previous alpha.
        black.GetComponent<UITexture>().alpha = 0f;
        black.SetActive(true);
        yield return new WaitForEndOfFrame();

        TweenAlpha tween = black.AddComponent<TweenAlpha>();
        tween.from = 0f;
        tween.to = 1f;
        tween.duration = 0.5f;
        tween.ResetToBeginning();
        tween.PlayForward();
        yield return new WaitForSeconds(0.5f);

        // Only the tween component is removed. The black object stays active.
        NGUITools.Destroy(tween);
    }

    private IEnumerator EP3Stage1IntroDirecting()
    {
        _isDuringDefense2Intro = true;
        InitEP3Stage1Directing();
        ChattingManager.singleton.SetOneLineUI();
        SetEffectStart(new Vector3(432f, 670f, -2000f), false);
        IntroAnim.SetTrigger(Module1.no<string>(3442163208u));
        yield return new WaitForEndOfFrame();

        // Hiding the cover one frame after the trigger keeps the animation's first frame out of
        // sight.
        black.SetActive(false);
        yield return new WaitForSeconds(2f);

        ShakeCamera.Shake(10f, 1.5f);
        yield return new WaitForSeconds(0.5f);

        // Together with the previous wait, this gives 2.5 s between the shake and the first
        // emoticon.
        yield return new WaitForSeconds(2f);

        ShowPlayersEmoticon(Module1.np<string>(1031538250u), 1);
        yield return new WaitForSeconds(2f);

        ShowPlayersEmoticon(Module1.ns<string>(2837336067u), 1);
        ShakeCamera.Shake(5f, 0.5f);
        yield return new WaitForSeconds(2f);

        ShakeCamera.Shake(5f, 0.5f);
        yield return new WaitForSeconds(2f);

        terrain.followCamera.SetTarget(IntroAnim2.gameObject);
        IntroAnim2.SetTrigger(Module1.no<string>(3442163208u));
        yield return new WaitForEndOfFrame();

        ShakeCamera.Shake(3f, 3f);
        yield return new WaitForSeconds(3f);

        OnDefense2IntroEnd(false);
    }

    private IEnumerator Defense2OutroDirecting(GameObject outroPrefab)
    {
        _isDuringDefense2Outro = true;
        outroPrefab = Resources.Load(Module1.nq<string>(4180270159u), typeof(GameObject)) as GameObject;
        OutroAnim = NGUITools.AddChild(worldCanvas.gameObject, outroPrefab).GetComponent<Animator>();
        // The animator and the effect start share x 10064 and y 432, and the effect sits at z
        // -2000.
        OutroAnim.transform.localPosition = new Vector3(10064f, 432f);
        SetEffectStart(new Vector3(10064f, 432f, -2000f), false);
        OutroAnim.gameObject.SetActive(true);
        OutroAnim.SetTrigger(Module1.ns<string>(1313579878u));
        yield return new WaitForSeconds(1.5f);

        ShakeCamera.Shake(8f, 0.5f);
        yield return new WaitForSeconds(0.5f);

        ShakeCamera.Shake(2f, 0.5f);
        yield return new WaitForSeconds(10f);

        // The screen is covered and a frame passes before the outro end handler runs.
        black.SetActive(true);
        yield return new WaitForEndOfFrame();

        OnDefense2OutroEnd(false);
    }
}
