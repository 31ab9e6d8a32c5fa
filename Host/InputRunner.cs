/*
 * Drives the game from a text script. A background thread queues each input line, and the main
 * loop runs frames of FrameTime through PlayerLoop, taking at most one queued line after each
 * frame. A line can send a message to an object, set an input field's text, pause reading with
 * wait, or quit; blank lines and lines starting with # are skipped. At the end of the input the
 * reader queues null, which starts a SettleTime countdown. The loop also stops on quit or
 * Application.isQuitting, and then calls PlayerLoop.Shutdown.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
	// Runs frames and, between them, the lines read from the input: what a player's touches would do.
	public class InputRunner
	{
		public const float FrameTime = 1f / 60f;
		// Once the input has ended, frames run this long before the program ends.
		public const float SettleTime = 5f;

		readonly TextReader input;
		readonly bool realTime;
		/// <summary>
		/// Hand-off from the reader thread to Run; a null item marks the end of the input.
		/// </summary>
		readonly BlockingCollection<string> lines = new BlockingCollection<string>();
		bool quit;
		float waitUntil;

		public InputRunner(TextReader input, bool realTime)
		{
			this.input = input;
			this.realTime = realTime;
		}

		public void Run(string firstScene)
		{
			// Background, so a reader still blocked in ReadLine does not keep the process alive
			// after Run returns.
			Thread reader = new Thread(ReadLines) { IsBackground = true };
			reader.Start();
			if (firstScene != null)
				SceneManager.LoadScene(firstScene);
			Stopwatch clock = Stopwatch.StartNew();
			long frames = 0;
			float settleUntil = float.MaxValue;
			while (!quit && !Application.isQuitting && Time.time < settleUntil)
			{
				PlayerLoop.RunFrame(FrameTime);
				frames++;
				if (realTime)
				{
					// The frame count times FrameTime is where the clock should be: after 120
					// frames that is 2 s, so at 1.5 s elapsed the loop sleeps 0.5 s; when frames
					// run behind, nothing sleeps.
					TimeSpan ahead = TimeSpan.FromSeconds(frames * FrameTime) - clock.Elapsed;
					if (ahead > TimeSpan.Zero)
						Thread.Sleep(ahead);
				}
				string line;
				// While a wait is pending, lines stay queued, though frames keep running.
				if (Time.time >= waitUntil && lines.TryTake(out line))
				{
					if (line == null)
						settleUntil = Time.time + SettleTime;
					else
						Execute(line);
				}
			}
			PlayerLoop.Shutdown();
		}

		void ReadLines()
		{
			string line;
			while ((line = input.ReadLine()) != null)
				lines.Add(line);
			lines.Add(null);
		}

		void Execute(string line)
		{
			// At most three parts, so the last keeps its inner spaces: "send UI/Box OnText hi
			// there" gives send, UI/Box and "OnText hi there".
			string[] parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0 || parts[0].StartsWith("#"))
				return;
			Console.Out.WriteLine("> " + line.Trim());
			switch (parts[0])
			{
				case "quit":
					quit = true;
					return;
				case "wait":
					float seconds;
					if (parts.Length == 2 && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
						waitUntil = Time.time + seconds;
					else
						Console.Out.WriteLine("usage: wait SECONDS");
					return;
				case "send":
					if (parts.Length < 3)
					{
						Console.Out.WriteLine("usage: send PATH METHOD [ARG]");
						return;
					}
					// The method name, then an optional argument in which a written \n becomes a
					// newline.
					string[] call = parts[2].Split(new[] { ' ' }, 2);
					GameObject target = Find(parts[1]);
					if (target != null)
						target.SendMessage(call[0], call.Length > 1 ? call[1].Replace("\\n", "\n") : null, SendMessageOptions.RequireReceiver);
					return;
				case "set":
					if (parts.Length < 2)
					{
						Console.Out.WriteLine("usage: set PATH TEXT");
						return;
					}
					GameObject field = Find(parts[1]);
					if (field != null)
						SetText(field, parts.Length > 2 ? parts[2] : "");
					return;
				default:
					Console.Out.WriteLine("unknown command: " + parts[0]);
					return;
			}
		}

		// PATH#N is the N-th (from 1) of the children that share PATH's last name, as the cells of a list do.
		static GameObject Find(string path)
		{
			int hash = path.LastIndexOf('#');
			int slash = path.LastIndexOf('/');
			int nth;
			// Cells/Row#2 gives the second active child named Row under Cells; a path with no
			// slash, or whose only slash before # is its first character, goes to GameObject.Find
			// whole.
			if (hash > slash && slash > 0 && int.TryParse(path.Substring(hash + 1), out nth))
			{
				GameObject parent = GameObject.Find(path.Substring(0, slash));
				string name = path.Substring(slash + 1, hash - slash - 1);
				for (int i = 0; parent != null && i < parent.transform.childCount; i++)
				{
					GameObject child = parent.transform.GetChild(i).gameObject;
					if (child.name == name && child.activeInHierarchy && --nth == 0)
						return child;
				}
				Console.Out.WriteLine("no active object at " + path);
				return null;
			}
			GameObject go = GameObject.Find(path);
			if (go == null)
				Console.Out.WriteLine("no active object at " + path);
			return go;
		}

		// An input field takes typed text through its value (NGUI UIInput) or text (UGUI InputField).
		static void SetText(GameObject go, string text)
		{
			// Every component is searched for value before any is searched for text, so where one
			// component has value, it wins.
			foreach (string name in new[] { "value", "text" })
			{
				foreach (Component c in go.GetComponents<Component>())
				{
					foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
					{
						if (p.Name == name && p.PropertyType == typeof(string) && p.CanWrite)
						{
							p.SetValue(c, text);
							return;
						}
					}
				}
			}
			Console.Out.WriteLine("no input field at " + go.name);
		}
	}
}
