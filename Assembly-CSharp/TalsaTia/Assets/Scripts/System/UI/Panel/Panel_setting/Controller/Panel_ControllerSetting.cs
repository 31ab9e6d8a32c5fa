/*
 * Lets the player move and resize three on-screen controls, a controller and two skill buttons,
 * and keeps their positions and scales in PlayerPrefs. Init stores the scene and loads the saved
 * layout through ReloadController. Index 0 to 2 picks the same control in the parallel arrays go,
 * sprite, scale, posDefault, scaleDefault and the three key arrays. Release and enlarge callbacks
 * slide a control back inside its screen area with a tween. Confirm saves the working values and
 * hides the panel, and reset saves the defaults and reloads.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 설정창에서 컨트롤러 관련 설정을 담당합니다.
/// </summary>
public class Panel_ControllerSetting : PopupPanel
{
    private Scene_Setting scene;

    static float MAX_SCALE_RATIO = 1.5f;
    static float MIN_SCALE_RATIO = 0.5f;

    public const int controllerIdx = 0;
    public const int skill0BtnIdx = 1;
    public const int skill1BtnIdx = 2;

    public GameObject[] go;
    public UISprite[] sprite;

    /// <summary>
    /// Working scale for each control; it reaches PlayerPrefs only through OnClickConfirm.
    /// </summary>
    private float[] scale = new float[3];

    public static Vector3[] posDefault = new Vector3[3] {
        new Vector3(164.6667f, 151),
        new Vector3(-203.2564f, 116.4288f),
        new Vector3(-82.21f, 116) };
    public static float[] scaleDefault = new float[3] { 1, 1, 0.9f };

    public static string[] keyPosX = new string[3]
        { "panel_controlPosX with skill0",
        "panel_controlPosX skill0",
        "panel_controlPosX skill1"}
        ;
    public static string[] keyPosY = new string[3]
        { "panel_controlPosY with skill0",
        "panel_controlPosY skill0",
        "panel_controlPosY skill1"};
    public static string[] keyScale = new string[3]
        { "panel_controlScale with skill0",
        "panel_controlScale skill0",
        "panel_controlScale skill1"};
    public void Init(Scene_Setting scene)
    {
        this.scene = scene;
        ReloadController();
    }

    public void ReloadController()
    {

        for (int i = 0; i < 3; i++)
        {
            go[i].transform.localPosition = new Vector3(
                PlayerPrefs.GetFloat(keyPosX[i], posDefault[i].x),
                PlayerPrefs.GetFloat(keyPosY[i], posDefault[i].y));

            // Reading from PlayerPrefs here drops any unsaved move or resize, so calling this
            // undoes edits made since the last confirm.
            scale[i] = PlayerPrefs.GetFloat(keyScale[i], scaleDefault[i]);
            sprite[i].transform.localScale = new Vector3(scale[i], scale[i], 1);
        }

    }
    public void OnReleaseController()
    {
        OnRelease(controllerIdx);
    }
    public void OnReleaseSkill0()
    {
        OnRelease(skill0BtnIdx);
    }
    public void OnReleaseSkill1()
    {
        OnRelease(skill1BtnIdx);
    }

    private void OnRelease(int objIdx)
    {
        CheckOverBoundary(objIdx);
    }

    private void CheckOverBoundary(int objIdx)
    {
        GameObject obj = go[objIdx];
        float scale = this.scale[objIdx];

        var rect = scene.camera.pixelRect;
        // For a 1920 by 1080 pixel camera the ratio is about 1.78, so an activeHeight of 720 gives
        // a width of about 1280 UI units.
        var ratio = rect.width / scene.camera.pixelRect.height;

        int height = this.scene.GetComponent<UIRoot>().activeHeight;
        float width = height * ratio;

        // The controller is kept in the right half, from 0 to width, and the skill buttons in the
        // left half, from -width to 0; every control stays between 0 and height vertically.
        float leftBound = objIdx == controllerIdx ? 0 : -width;
        float rightBound = objIdx == controllerIdx ? width : 0;
        float downBound = 0;
        int upBound = height;

        // Edges come from the position plus or minus half the scaled sprite size. Example: a
        // 200-wide controller at scale 1 and x = 50 has left = -50, so overLeft = 50 and it tweens
        // to x = 100 over 0.3 seconds.
        float left = obj.transform.localPosition.x - sprite[objIdx].localSize.x / 2 * scale;
        float overLeft = leftBound - left;
        if (overLeft > 0)
            obj.transform.DOLocalMoveX(obj.transform.localPosition.x + overLeft, .3f);

        float right = obj.transform.localPosition.x + sprite[objIdx].localSize.x / 2 * scale;
        float overRight = right - rightBound;
        if (overRight > 0)
            obj.transform.DOLocalMoveX(obj.transform.localPosition.x - overRight, .3f);

        float up = obj.transform.localPosition.y + sprite[objIdx].localSize.y / 2 * scale;
        float overUp = up - upBound;
        if (overUp > 0)
            obj.transform.DOLocalMoveY(obj.transform.localPosition.y - overUp, .3f);

        float down = obj.transform.localPosition.y - sprite[objIdx].localSize.y / 2 * scale;
        float overDown = downBound - down;
        if (overDown > 0)
            obj.transform.DOLocalMoveY(obj.transform.localPosition.y + overDown, .3f);
    }

    public void OnReduceController()
    {
        OnReduce(controllerIdx);
    }
    public void OnReduceSkill0()
    {
        OnReduce(skill0BtnIdx);
    }
    public void OnReduceSkill1()
    {
        OnReduce(skill1BtnIdx);
    }
    private void OnReduce(int objIdx)
    {
        // The limit is checked before the 0.1 step is applied.
        if (scale[objIdx] <= MIN_SCALE_RATIO)
            return;

        // No boundary check follows, because shrinking about the center only pulls the edges
        // inward.
        scale[objIdx] += -.1f;
        sprite[objIdx].transform.localScale = new Vector3(scale[objIdx], scale[objIdx], 1);
    }
    public void OnEnlargeController()
    {
        OnEnlarge(controllerIdx);
    }
    public void OnEnlargeSkill0()
    {
        OnEnlarge(skill0BtnIdx);
    }
    public void OnEnlargeSkill1()
    {
        OnEnlarge(skill1BtnIdx);
    }
    private void OnEnlarge(int objIdx)
    {
        if (scale[objIdx] >= MAX_SCALE_RATIO)
            return;

        scale[objIdx] += .1f;
        sprite[objIdx].transform.localScale = new Vector3(scale[objIdx], scale[objIdx], 1);
        // Growing can push an edge past its bound, so the control is checked again right away.
        CheckOverBoundary(objIdx);
    }
    public void OnClickConfirm()
    {
        for (int i = 0; i < 3; i++)
        {
            PlayerPrefs.SetFloat(keyPosX[i], go[i].transform.localPosition.x);
            PlayerPrefs.SetFloat(keyPosY[i], go[i].transform.localPosition.y);
            PlayerPrefs.SetFloat(keyScale[i], scale[i]);
            
        }

        // Deactivating the object is what closes the panel.
        gameObject.SetActive(false);
    }
    public void OnClickReset() {
        for (int i = 0; i < 3; i++) {
            PlayerPrefs.SetFloat(keyPosX[i], posDefault[i].x);
            PlayerPrefs.SetFloat(keyPosY[i], posDefault[i].y);
            PlayerPrefs.SetFloat(keyScale[i], scaleDefault[i]);
        }
        ReloadController();
    }
    public override bool OnBack()
    {
        if (isOpen == false)
            return false;

        // Back restores the saved layout first, so the confirm that follows writes those same
        // values again and closes the panel, dropping unsaved edits.
        ReloadController();
        OnClickConfirm();
        return true;
    }
}
