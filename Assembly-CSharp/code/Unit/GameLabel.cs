/*
 * Component that keeps text and color in serialized fields with plain accessors. material reads
 * and writes the Renderer on the same object, and GetComponent runs on every access.
 */
using UnityEngine;

public class GameLabel : MonoBehaviour
{
	[SerializeField] private string _text = string.Empty;
	[SerializeField] private Color _color = Color.white;

	public string text
	{
		get { return _text; }
		set { _text = value; }
	}

	public Color color
	{
		get { return _color; }
		set { _color = value; }
	}

	public Material material
	{
		get { return GetComponent<Renderer>().material; }
		set { GetComponent<Renderer>().material = value; }
	}
}
