/*
 * Runs a timed tap challenge for reviving a unit. StartTouch arms it with a unit id, a time limit
 * and a tap target. Update animates the countdown and heart sprites each frame, and the touch
 * callbacks count taps and switch the heart to its pressed look. Reaching the tap target sends one
 * respawn request, and StopTouch hides the panel and reports whether the challenge succeeded.
 */
using UnityEngine;
using sylefen;

public class Panel_RespawnAooni : MonoBehaviour
{
    const string TXT = "count_txt";
    const string TXT_AID = "count2_txt";
    const string HEART_TOUCHED = "heart_p";
    const string HEART_NOT_TOUCHED_01 = "heart_ani_01";
    const string HEART_NOT_TOUCHED_02 = "heart_ani_02";
    const string AID = "_aid";
    const string COUNT_PREFIX = "count_";

    [SerializeField] private UISprite _heart;
    [SerializeField] private UISprite _timeSprite;
    [SerializeField] private UISprite _txt;

    private bool _aid = false;
    private int _id;
    private float _fTime = 0;
    private float _fHeartTime = 0.0f;
    private bool _isPlaying;
    private int _successTouch = 10;
    private int _touchCount;
    private float _timeLimit = 5;
    private bool _bigHeart;
    private MovableUnit _targetUnit = null;

    public bool isPlaying { get { return _isPlaying; } }

    void Start()
    {
    }

    private void Update()
    {
        if (_isPlaying)
        {
            float dt = Time.deltaTime;

            _fTime -= dt;
            _fHeartTime += dt;

            // Once the timer drops below zero the sprites freeze on their last frame. Update does
            // not end the challenge on timeout.
            if (_fTime >= 0.0f)
            {
                // Rounds up so the display shows whole seconds left: 4.2 remaining shows count_5,
                // and 0.1 shows count_1.
                int intTime = Mathf.CeilToInt(_fTime);

                _timeSprite.spriteName = "count_" + intTime + (_aid ? "_aid" : string.Empty);

                // While the finger is down the pressed heart wins. Otherwise the heart alternates
                // frames every 0.25 seconds and the timer wraps at 0.5.
                if (_bigHeart)
                {
                    _heart.spriteName = "heart_p" + (_aid ? "_aid" : string.Empty);
                    _heart.MakePixelPerfect();
                }
                else if (_fHeartTime < 0.25f)
                {
                    _heart.spriteName = "heart_ani_01" + (_aid ? "_aid" : string.Empty);
                    _heart.MakePixelPerfect();
                }
                else if (_fHeartTime < 0.5f)
                {
                    _heart.spriteName = "heart_ani_02" + (_aid ? "_aid" : string.Empty);
                    _heart.MakePixelPerfect();
                }
                else
                {
                    _fHeartTime = 0;
                    _heart.spriteName = "heart_ani_01"+ (_aid ? "_aid" : string.Empty);
                    _heart.MakePixelPerfect();
                }
            }
        }

        // This check runs even when not playing. StopTouch deactivates the GameObject, which also
        // stops these Update calls.
        if (_targetUnit != null && _targetUnit.CannotSurvive)
            StopTouch();
    }

    public void StartTouch(int id, float timeLimit, int successTouch, bool aid = false)
    {
        _aid = aid;

        this._id = id;
        this._timeLimit = timeLimit;
        this._successTouch = successTouch;

        _targetUnit = Scene_Game.Get().GetUnitByID(id);

        _touchCount = 0;
        _fTime = _timeLimit;
        _isPlaying = true;

        _txt.atlas = DataManager.get().imageTextAtlas;
        _txt.spriteName = aid ? TXT_AID : TXT;

        // This name uses the raw limit without the aid suffix. The first Update frame replaces it
        // with the rounded, suffixed name.
        _timeSprite.spriteName = "count_" + timeLimit;

        Utility.SetActive(_heart, true);
        Utility.SetActive(_timeSprite, true);
        _heart.spriteName = "heart_ani_01" + (_aid ? "_aid" : string.Empty);
        _heart.MakePixelPerfect();
    }


    public bool StopTouch()
    {
        _isPlaying = false;

        Utility.SetActive(_heart, false);
        Utility.SetActive(_timeSprite, false);

        gameObject.SetActive(false);

        // A unit that can no longer survive counts as a failure, whatever the tap count.
        if (_targetUnit.CannotSurvive)
            return false;

        return _touchCount >= _successTouch;
    }

    public void OnTouchUI()
    {
        if (_isPlaying)
        {
            _touchCount += 1;

            // Testing for equality sends the request exactly once. Later taps still raise the
            // count, so StopTouch's >= check stays true.
            if (_touchCount == _successTouch)
            {
                if (!_targetUnit.CannotSurvive)
                    OnRespawnSuccess();
            }

        }

    }
    public void OnPressUI()
    {
        _bigHeart = true;
        AudioController.Play("TouchForResurrection");
    }

    public void OnReleaseUI()
    {
        // Resetting the timer restarts the heart animation from its first frame after release.
        _fHeartTime = 0;
        _bigHeart = false;
    }

    private void OnRespawnSuccess()
    {
        // Wraps a TRY_RESPAWN custom event carrying the target unit id inside a USE_ITEM packet.
        var packet = new Packet();
        packet.type = Packet.Type.USE_ITEM;
        var itemEvent = new FireCustomEvent();
        itemEvent.type = Constants.CustomEventType.TRY_RESPAWN;
        itemEvent.@params.Add(_id);
        Utility.AppendValue(packet, itemEvent);

        ClientManager.SendPacket(packet, true);
    }
}
