/*
 * Button component that holds an integer index and receives press and release calls.
 */
using UnityEngine;

public class WayButton : MonoBehaviour
{
    public int index;
    public void OnPress(bool pressed)
    {
    }
    public void OnRelease()
    {
    }
}
