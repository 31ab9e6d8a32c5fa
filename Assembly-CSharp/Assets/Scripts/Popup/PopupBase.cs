/*
 * A base popup that records its PopupManager type and its NGUI and prefab flags, and hands Open
 * and Close to PopupManager. OpenEffect scales it up from 0.8 to full size over 0.15 seconds.
 */
using System.Collections;
using UnityEngine;

public class PopupBase : MonoBehaviour
{
	private const float OPEN_EFFECT_TIME = 0.15f;
	private static readonly Vector3 OPEN_EFFECT_SCALE = new Vector3(0.8f, 0.8f, 1f);

	/// <summary>
	/// Defaults to NOT_PREFAB until SetType runs.
	/// </summary>
	private PopupManager.Type _type = PopupManager.Type.NOT_PREFAB;
	private bool _disableNGUI;
	private bool _isPrefabPopup;

	public PopupManager.Type type
	{
		get { return _type; }
	}

	public bool disableNGUI
	{
		get { return _disableNGUI; }
	}

	public bool isPrefabPopup
	{
		get { return _isPrefabPopup; }
	}

	public void SetType(PopupManager.Type type)
	{
		_type = type;
	}

	public void SetDisableNGUI(bool disableNGUI)
	{
		_disableNGUI = disableNGUI;
	}

	public void SetPrefabPopup(bool isPrefabPopup)
	{
		_isPrefabPopup = isPrefabPopup;
	}

	public virtual void SetOpen(bool open)
	{
		Utility.SetActive(this, open);
	}

	public virtual void Open(bool openEffect = true)
	{
		Singleton<PopupManager>.Get().PostOpenProcess(this, openEffect);
	}

	public virtual void Close()
	{
		Singleton<PopupManager>.Get().Close(this);
	}

	public void OpenEffect()
	{
		StartCoroutine(OpenEffectCo());
	}

	private IEnumerator OpenEffectCo()
	{
		float time = 0f;
		// Scale follows elapsed time, so 0.075 seconds in gives 0.9; time advances after the scale
		// is set, so the first frame starts at 0.8.
		while (time < OPEN_EFFECT_TIME)
		{
			transform.localScale = Vector3.Lerp(OPEN_EFFECT_SCALE, Vector3.one, time / OPEN_EFFECT_TIME);
			time += Time.deltaTime;
			yield return null;
		}

		// Sets exactly full scale, since the loop ends before the ratio reaches 1.
		transform.localScale = Vector3.one;
	}

	public virtual void OnPopupOpen()
	{
	}

	public virtual void OnPopupClose()
	{
	}
}
