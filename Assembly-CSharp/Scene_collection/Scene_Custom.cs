/*
 * Scene that runs the base lifecycle and hides the banner ad on wake.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene_Custom : Scene_Base
{
    public override void Awake()
    {
        base.Awake();
        AndroidManager.ShowBannerAd(false);
    }

    public override void Start()
    {
        base.Start();
    }
}
