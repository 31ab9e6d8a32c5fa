/*
 * Hides the banner ad on start, then loads the Scene_Loading scene once OnAnimationEnd is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene_Logo : MonoBehaviour {
    void Start() {
        AndroidManager.ShowBannerAd(false);
    }

    public void OnAnimationEnd() {
        Scene_Logo.LoadScene("Scene_Loading");
    }


    static void LoadScene(string name) {
        SceneManager.LoadScene(name);
    }
}
