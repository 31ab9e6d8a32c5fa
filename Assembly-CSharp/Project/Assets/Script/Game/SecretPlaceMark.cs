/*
 * Shows a place-mark sprite one frame late: Play stops the GameSprite, makes it transparent and
 * sets a flag, and the next Update makes it opaque and plays it. Initialize must supply the sprite
 * first.
 */
using UnityEngine;

public class SecretPlaceMark : MonoBehaviour {
    float _fTime = 0f;
    GameSprite _gs;
    bool _bPlay = false;

    void Update() {
        _fTime += Time.deltaTime;
        if ( _gs == null || !_bPlay ) {
            return;
        }
        _bPlay = false;
        _gs.color = new Color(1, 1, 1, 1);
        _gs.Play(-1);
    }

    public void Initialize(GameSprite gs) {
        _gs = gs;
    }

    public void Play() {
        if ( _gs == null ) {
            return;
        }

        _fTime = 0f;
        _bPlay = true;
        _gs.Stop();
        _gs.color = new Color(1, 1, 1, 0);
    }

    public void Stop() {
        _bPlay = false;
        _gs.Stop();
        _gs.color = new Color(1, 1, 1, 0);
    }
}
