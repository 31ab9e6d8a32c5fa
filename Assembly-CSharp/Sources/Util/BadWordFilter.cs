/*
 * Loads a comma-separated word list once from "loadData/badword", lowercased and trimmed, into
 * static state. filterString masks each occurrence case-insensitively with asterisks, and
 * isFilterString reports whether any word occurs. Before a successful init, they return the input
 * unchanged and false.
 */
using sylefen;
using System.Text.RegularExpressions;

public class BadWordFilter
{
	private static string[] mBadWords = null;
	private static bool	mInited = false;
	
	public static void init()
	{
		if (mInited == true) return;

		string text = Utility.LoadResource ("loadData/badword", typeof (string), true) as string;
		// A failed load leaves mInited false, so a later init tries again.
		if (text == null)
		{
			Utility.LogWarning ("LoadResource is Fail!");
			return;
		}

		mBadWords = text.Split (',');

		for (int i = 0; i < mBadWords.Length; ++i)
		{
			mBadWords [i] = mBadWords [i].ToLower ().Trim ();
		}

		mInited = true;
		Utility.LogWarning (string.Format ("BadWordFilter Count : {0}", mBadWords.Length));
	}
	
	public static string filterString(string str)
	{
		if (!mInited)
		{
			Utility.LogWarning ("BadWordFilter is not initialized!");
			return str;
		}

		for (int i = 0; i < mBadWords.Length; ++i)
		{
			if (mBadWords [i].Length == 0)
				continue;

			// Escaping makes each word match literally, so "abc" becomes "***". Words are applied
			// in list order on the already masked text.
			str = Regex.Replace (str, Regex.Escape (mBadWords [i]), new string ('*', mBadWords [i].Length), RegexOptions.IgnoreCase);
		}

		return str;
	}
	
	public static bool isFilterString(string str)
	{
		if (!mInited)
		{
			Utility.LogWarning ("BadWordFilter is not initialized!");
			return false;
		}

		for (int i = 0; i < mBadWords.Length; ++i)
		{
			if (mBadWords [i].Length == 0)
				continue;

			// Empty entries are skipped above because Contains would report true for them.
			if (str.ToLower ().Contains (mBadWords [i]))
				return true;
		}

		return false;
	}
}
