using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Labels stack downward from y = 0. Once _size labels exist, the oldest one is recycled rather
/// than a new one being instantiated.
/// </summary>
public class UIChatTable : MonoBehaviour 
{
	private const int LABEL_OFFSET = 3;
	[SerializeField] private GameObject _prefab = null;

	private List<UILabel> _children = new List<UILabel>();
	/// <summary>
	/// The local y for the next label. Each label lowers it by its height plus LABEL_OFFSET, so a
	/// label 20 high moves it from 0 to -23.
	/// </summary>
	private float _lastY = 0;
    private int _size = 13;
	
	/// <summary>
	/// This is shared by all tables and set once, in the first Start, to the length of
	/// CloseNGUISymbols' result for an empty string.
	/// </summary>
	private static int DEFAULT_POST_LENGTH = -1;
	public void Start()
	{
		// The prefab is only a template; Add activates each clone.
		_prefab.SetActive(false);
		if (DEFAULT_POST_LENGTH == -1)
		{
            DEFAULT_POST_LENGTH = Utility.CloseNGUISymbols(string.Empty).Length;
		}
	}
	
	/// <summary>
	/// Add a new message to the table.  Messages will always be inserted at the very bottom
	/// of the chat box.
	/// </summary>
	/// <param name="text">Text.</param>
	public void Add(string text)
	{
		UILabel lab = null;
		// First check to see if we need to pool.
		if (_size == _children.Count)
		{
			lab = Reuse();
		}
		else
		{
			GameObject go = NGUITools.AddChild(this.gameObject, _prefab);
			go.SetActive(true);
			lab = go.GetComponent<UILabel>();
		}
		
		lab.text = text;
		// A height of at least two font sizes means the text wrapped onto more than one line.
		if (lab.height >= lab.fontSize * 2)
		{
			// Count the number of characters that fit on the last row.
			int charCount = NGUIText.GetEndOfLineThatFits(NGUIText.StripSymbols(text)).Length + DEFAULT_POST_LENGTH;
			string litter = text.Substring(text.Length - charCount);
			string trimmed = string.Format("{0}[-]", text.Substring(0, text.Length - litter.Length), litter);
			lab.text = trimmed;
		}
		
		_children.Add (lab);
		lab.transform.localPosition = new Vector3(0, _lastY);
		// This is read after the text is assigned, so the spacing uses the label's final height.
		_lastY -= lab.height + LABEL_OFFSET;
	}
	
	/// <summary>
	/// Reuses the object at the front, removing it from the queue.
	/// </summary>
	/// <returns>The reused label.</returns>
	private UILabel Reuse() 
	{
		// The front label is the oldest and topmost. Every remaining label moves up by its height
		// plus LABEL_OFFSET.
		UILabel front = _children [0];
		_children.RemoveAt(0);
		
		// Also need to move all the other messages back up.
		// GO through and shift all the labels back up the height of the front message + the offset.
		int frontHeight = front.height + LABEL_OFFSET;
		_lastY += frontHeight;
		
		for (int i = 0; i < _children.Count; ++i)
		{
			UILabel lab = _children[i];
			lab.transform.localPosition = lab.transform.localPosition + new Vector3(0, frontHeight);
		}
		
		return front;
	}
	
	/// <summary>
	/// Removes the message at the specified index.
	/// </summary>
	/// <param name="idx">Index.</param>
	public void RemoveAt(int idx)
	{
		UILabel lab = _children[idx];
		_children.RemoveAt(idx);
		
		// Also need to move all the other messages up.
		// GO through and shift all the labels back up the height of the label removed as well as the offset.
		int labelSpace = lab.height + LABEL_OFFSET;
		_lastY += labelSpace;
		// DestroyImmediate removes the object within this call, not at the end of the frame.
		DestroyImmediate(lab.gameObject);
		lab = null;
		
		for (int i = 0; i < _children.Count; ++i)
		{
			lab = _children[i];
			lab.transform.localPosition = lab.transform.localPosition + new Vector3(0, labelSpace);
		}
	}
	
	public void Clear()
	{
		for (int i = 0; i < _children.Count; ++i)
		{
			UILabel lab = _children[i];
			DestroyImmediate(lab.gameObject);
		}
		
		_children.Clear();
		_lastY = 0;
	}
	
    public void SetSize(int size)
    {
        if (_size != size)
        {
            _size = size;
            // Shrinking drops the oldest messages first. Growing keeps every existing message.
            while (_children.Count > size)
            {
                RemoveAt(0);
            }
        }
    }
}
