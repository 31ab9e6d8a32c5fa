/*
 * Plays sound effects by file name, usually from animation events. On the first use of a name, the
 * clip is loaded from Sounds/<name> and added to the SFX category under that name. Later calls
 * play the registered item.
 */
using UnityEngine;

public class PlayAudio : MonoBehaviour {
	AudioCategory _category = null;

	public void Play_Volume(AnimationEvent animationEvent) {
		string fileName = animationEvent.stringParameter;
		float volume = animationEvent.floatParameter;
		PlayProcess(fileName, false, volume);
	}

	public void Play(string fileName) {
		PlayProcess(fileName);
	}

	public void FadeOut(AnimationEvent animationEvent) {
		string fileName = animationEvent.stringParameter;
		float volume = animationEvent.floatParameter;
		AudioController.Stop(fileName, volume);
	}

	public void PlayLoop(string fileName) {
		PlayProcess(fileName, true);
	}

	public void StopLoop(string fileName) {
		AudioController.Stop(fileName);
	}

	void PlayProcess(string fileName, bool loop = false, float volume = 1.0f) {
		if (AudioController.GetAudioItem(fileName) == null) {
			if (_category == null)
				_category = AudioController.GetCategory(AudioTypes.SFX);
			// The loop mode is set only at registration, so the first call for a name decides
			// whether that sound loops.
			AudioController.AddToCategory(_category,
			                              Utility.LoadResource(string.Format("Sounds/{0}", fileName), typeof(AudioClip), true) as AudioClip,
			                              fileName).Loop = loop ? AudioItem.LoopMode.LoopSubitem : AudioItem.LoopMode.DoNotLoop;
		}

		AudioController.Play(fileName, volume, 0f, 0f);
	}

}
