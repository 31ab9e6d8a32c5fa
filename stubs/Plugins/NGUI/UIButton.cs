// Stand-in for NGUI's UIButton, UIImageButton, UIEventTrigger, UIInput, UIProgressBar, UISlider, UIScrollBar and UIPopupList (NGUI is not available here).
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIWidgetContainer
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	[SerializeField] bool mEnabled = true;

	/// <summary>
	/// A plain flag here; NGUI reads and sets the button's enabled state through its collider.
	/// </summary>
	public bool isEnabled { get { return enabled && mEnabled; } set { mEnabled = value; } }

	// Sent by the input (UICamera) when the button is clicked.
	protected virtual void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
	[SerializeField] UILabel mTextLabel;

	[SerializeField] bool mEnabled = true;

	public UILabel textLabel
	{
		get
		{
			if (mTextLabel == null) mTextLabel = GetComponentInChildren<UILabel>();
			return mTextLabel;
		}
	}

	public bool isEnabled
	{
		get { return mEnabled; }
		set
		{
			mEnabled = value;
			if (target != null)
			{
				target.spriteName = value ? normalSprite : disabledSprite;
				target.MakePixelPerfect();
			}
		}
	}
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onPress = new List<EventDelegate>();
	public List<EventDelegate> onRelease = new List<EventDelegate>();
	public List<EventDelegate> onClick = new List<EventDelegate>();

	// Sent by the input (UICamera).
	void OnPress(bool pressed)
	{
		EventDelegate.Execute(pressed ? onPress : onRelease);
	}

	void OnClick()
	{
		EventDelegate.Execute(onClick);
	}
}

public class UIInput : MonoBehaviour
{
	public UILabel label;
	[SerializeField] string mDefaultText = "";
	[SerializeField] string mValue = "";

	public string defaultText
	{
		get { return mDefaultText; }
		set { mDefaultText = value; UpdateLabel(); }
	}

	public string value
	{
		get { return mValue; }
		set { mValue = value ?? ""; UpdateLabel(); }
	}

	public string text { get { return value; } set { this.value = value; } }

	void UpdateLabel()
	{
		if (label != null) label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
	}
}

public class UIProgressBar : UIWidgetContainer
{
	public Transform thumb;
	[SerializeField] UIWidget mBG;
	[SerializeField] UIWidget mFG;
	[SerializeField] float mValue = 1f;

	public UIWidget backgroundWidget { get { return mBG; } set { mBG = value; } }
	public UIWidget foregroundWidget { get { return mFG; } set { mFG = value; } }

	public float value
	{
		get { return mValue; }
		set
		{
			// Only a UISprite foreground's fillAmount follows the value here; NGUI also raises
			// onChange and can size the foreground instead.
			mValue = Mathf.Clamp01(value);
			UISprite fg = mFG as UISprite;
			if (fg != null) fg.fillAmount = mValue;
		}
	}
}

public class UISlider : UIProgressBar
{
}

public class UIScrollBar : UISlider
{
}

public class UIPopupList : UIWidgetContainer
{
	public List<string> items = new List<string>();
	[SerializeField] string mSelectedItem;

	public string value { get { return mSelectedItem; } set { mSelectedItem = value; } }
}
