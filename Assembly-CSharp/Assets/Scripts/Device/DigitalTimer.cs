/*
 * Counts a whole number of seconds down to zero and draws it with four digit sprites and a day
 * label. Play sets the count and an optional callback. Update then takes one second off each time
 * the accumulated frame time reaches tick, redraws through Refresh every frame, and fires the
 * callback once the count is zero. Below 3600 the digits show minutes and seconds; from 3600 up
 * they show hours and minutes, and whole days go to the label.
 */
using UnityEngine;

public class DigitalTimer : MonoBehaviour
{
    [SerializeField]
    private UISprite _L_H;
    [SerializeField]
    private UISprite _L_L;
    [SerializeField]
    private UISprite _R_H;
    [SerializeField]
    private UISprite _R_L;
    [SerializeField]
    private UISprite _colon;
    [SerializeField]
    private UILabel _day;

    public float tick = 1.0f;
    private float _tick = 0.0f;

    private int _sec = 0;
    private Callback _callback = null;

    private string[] SPRITE_NAMES = new string[]
    {
        "IconCommonTime0",
        "IconCommonTime1",
        "IconCommonTime2",
        "IconCommonTime3",
        "IconCommonTime4",
        "IconCommonTime5",
        "IconCommonTime6",
        "IconCommonTime7",
        "IconCommonTime8",
        "IconCommonTime9",
    };

    public delegate void Callback();

    private void Start()
    {
        Clear();
    }

    private void Update()
    {
        if (_sec >= 0)
        {
            if (_sec <= 0)
            {
                // The callback is cleared after firing, so each Play callback runs once, on the
                // first frame the count is zero.
                if (_callback != null) _callback();
                _callback = null;
            }

            Refresh();

            // At zero the count stays put, so frame time stops accumulating.
            if (_sec != 0)
            {
                _tick += Time.deltaTime;

                if (_tick < tick)
                {
                    return;
                }

                // Reset rather than reduced by tick, so any frame time past tick is dropped.
                _tick = 0.0f;

                _sec--;
            }
        }
    }

    public void Play(int sec, Callback callback = null)
    {
        _sec = sec;
        _callback = callback;
        // Restarting the tick means the first second is taken off a full tick after Play.
        _tick = 0.0f;

        Refresh();
    }

    private void Refresh()
    {
        bool active = _sec >= 3600;

        int sec = _sec % 60;
        // E.g. 125 gives sec 5 and min 2, drawn as 02:05.
        int min = (_sec - sec) % 3600 / 60;

        if (!active)
        {
            _L_H.spriteName = SPRITE_NAMES[min / 10];
            _L_L.spriteName = SPRITE_NAMES[min % 10];
            _R_H.spriteName = SPRITE_NAMES[sec / 10];
            _R_L.spriteName = SPRITE_NAMES[sec % 10];

            Utility.SetActive(_day, false);
        }
        else
        {
            // E.g. 90061 gives sec 1, min 1 and hour 25, then day 1 and hour 1, so the digits read
            // 01:01 with a one-day label.
            int hour = (_sec - sec - min * 60) / 3600;

            int day = hour / 24;
            hour -= day * 24;

            _L_H.spriteName = SPRITE_NAMES[hour / 10];

            _L_L.spriteName = SPRITE_NAMES[hour % 10];
            _R_H.spriteName = SPRITE_NAMES[min / 10];
            _R_L.spriteName = SPRITE_NAMES[min % 10];

            if (day > 0)
            {
                _day.text = string.Format(LocalizerUtility.Localized("UI.COMMON.DAY"), day);

                Utility.SetActive(_day, true);
            }
            else
            {
                Utility.SetActive(_day, false);
            }
        }
    }

    public void Clear()
    {
        Play(0);
    }
}
