// Stand-in for ClockStone's Audio Toolkit (AudioController, AudioCategory, AudioItem, AudioObject; not available here): plays nothing, keeps items, categories, volumes and what is playing.
using System.Collections.Generic;
using UnityEngine;

public class AudioCategory
{
	public string Name;
	public float Volume = 1f;

	public AudioCategory(string name)
	{
		Name = name;
	}
}

public class AudioItem
{
	public enum LoopMode { DoNotLoop, LoopSubitem, LoopSequence, PlaySequenceAndLoopLast, IntroLoopOutroSequence }

	public string Name;
	public LoopMode Loop = LoopMode.DoNotLoop;
	public AudioClip clip;
	public AudioCategory category;
}

public class AudioObject
{
	readonly float startedAt;
	readonly float startTime;

	public readonly AudioItem audioItem;
	public readonly float volume;

	internal AudioObject(AudioItem item, float volume, float delay, float startTime)
	{
		audioItem = item;
		this.volume = volume;
		this.startTime = startTime;
		startedAt = Time.time + delay;
	}

	public string audioID { get { return audioItem.Name; } }

	// Seconds into the clip, on the loop's clock.
	public float audioTime { get { return startTime + Mathf.Max(0f, Time.time - startedAt); } }
}

public class AudioController : MonoBehaviour
{
	static readonly Dictionary<string, AudioCategory> categories = new Dictionary<string, AudioCategory>();
	static readonly Dictionary<string, AudioItem> items = new Dictionary<string, AudioItem>();
	static readonly List<AudioObject> playing = new List<AudioObject>();
	static AudioObject music;

	public static AudioCategory GetCategory(string name)
	{
		AudioCategory cat;
		if (!categories.TryGetValue(name, out cat))
		{
			cat = new AudioCategory(name);
			categories[name] = cat;
		}
		return cat;
	}

	public static void SetCategoryVolume(string name, float volume)
	{
		GetCategory(name).Volume = volume;
	}

	public static AudioItem GetAudioItem(string audioID)
	{
		AudioItem item;
		return audioID != null && items.TryGetValue(audioID, out item) ? item : null;
	}

	public static AudioItem AddToCategory(AudioCategory category, AudioClip audioClip, string audioID)
	{
		AudioItem item = new AudioItem { Name = audioID, clip = audioClip, category = category };
		items[audioID] = item;
		return item;
	}

	public static AudioObject Play(string audioID)
	{
		return Play(audioID, 1f, 0f, 0f);
	}

	static readonly HashSet<string> notFound = new HashSet<string>();

	// An id no category holds plays nothing and gives null, as Audio Toolkit does.
	public static AudioObject Play(string audioID, float volume, float delay, float startTime)
	{
		AudioItem item = GetAudioItem(audioID);
		if (item == null)
		{
			// said once an id, where the game asks for it again every frame
			if (notFound.Add(audioID))
				Debug.LogWarning("Audio item not found: " + audioID);
			return null;
		}
		AudioObject obj = new AudioObject(item, volume, delay, startTime);
		playing.Add(obj);
		return obj;
	}

	public static AudioObject PlayMusic(string audioID)
	{
		return PlayMusic(audioID, 1f, 0f, 0f);
	}

	public static AudioObject PlayMusic(string audioID, float volume, float delay, float startTime)
	{
		StopMusic();
		music = Play(audioID, volume, delay, startTime);
		return music;
	}

	public static AudioObject GetCurrentMusic()
	{
		return music;
	}

	public static bool Stop(string audioID)
	{
		return Stop(audioID, 0f);
	}

	/// <summary>
	/// fadeOutLength is ignored: matching objects are dropped at once, where Audio Toolkit fades
	/// them out over that many seconds.
	/// </summary>
	public static bool Stop(string audioID, float fadeOutLength)
	{
		int n = playing.RemoveAll(o => o.audioID == audioID);
		if (music != null && music.audioID == audioID) music = null;
		return n > 0;
	}

	public static bool StopMusic()
	{
		return StopMusic(0f);
	}

	public static bool StopMusic(float fadeOutLength)
	{
		if (music == null) return false;
		playing.Remove(music);
		music = null;
		return true;
	}

	public static void StopAll()
	{
		playing.Clear();
		music = null;
	}
}
