/*
 * Each time the object is enabled, clears its Text label and types the label's previous text back
 * in through TypeText at this speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class TypeTextOnAnim : MonoBehaviour
{
    public float speed = 0.05f;
    
    public void OnEnable()
    {
        Text label = GetComponent<Text>();
		if ( label != null )
        {
            string text = label.text;
            label.text = string.Empty;
            label.TypeText(text, speed);
        }
    }
}
