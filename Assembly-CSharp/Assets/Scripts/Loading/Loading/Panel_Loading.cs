/*
 * Drives a loading panel with a progress slider, a percent label and a status text, plus a looping
 * fade on the fill image and animated trailing dots. SetStatusText stores the base text that the
 * dot coroutine appends to.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class Panel_Loading : MonoBehaviour
{
	[SerializeField] Text _percentage;
	[SerializeField] Text _statusText;
	[SerializeField] Slider _progressSlider;

	Image _progressbarImage;

	string _curText = string.Empty;

	int _dotCount = 0;
	Coroutine _autoDotCoroutine = null;

	void Awake()
	{
		if(_progressSlider != null)
			_progressbarImage = _progressSlider.fillRect.GetComponent<Image>();
	}

	public void SetPercent(float percent)
	{
		if(_progressSlider != null)
		{
			_progressSlider.value = percent;
		}

		if(_percentage != null)
		{
			// The fraction is scaled and truncated, not rounded, so 0.456 shows as "45%".
			_percentage.text = string.Format("{0}%", (int)(percent * 100));
		}
	}

	public void SetStatusText(string text, bool doAutoDot = false)
	{
		if(_statusText != null)
		{			
			if(text == null)
			{
				text = string.Empty;
			}
			_curText = text;
			_statusText.text = text;
			SetAutoTextDot(doAutoDot);
		}
	}

	public void DoAutoFade()
	{
		if(_progressbarImage != null)
			_progressbarImage.DOFade(0.8f, 0.5f).OnComplete(delegate{ _progressbarImage.DOFade(1f, 0.5f).OnComplete(DoAutoFade); });
	}

	public void SetAutoTextDot(bool set)
	{
		if(_autoDotCoroutine != null)
		{
			StopCoroutine(_autoDotCoroutine);
			_autoDotCoroutine = null;
		}

		if(set)
		{
			_autoDotCoroutine = StartCoroutine(AutoTextDot());
		}
	}

	IEnumerator AutoTextDot()
	{
		if(_progressSlider == null)
			yield break;

		// Dots stop once the slider reaches 1, and the coroutine then ends without restarting.
		if(_progressSlider.value != 1f)
		{
			_dotCount ++;

			if(_dotCount > 3)
				_dotCount = 1;

			string dot = string.Empty;

			for(int i = 0; i < _dotCount; ++i)
			{
				dot += ".";
			}

			_statusText.text = string.Format("{0}{1}", _curText, dot);

			yield return new WaitForSeconds(1f);

			// Each second starts a fresh coroutine and stores it, so SetAutoTextDot can stop
			// whichever one is current.
			_autoDotCoroutine = StartCoroutine(AutoTextDot());
		}
	}
}
