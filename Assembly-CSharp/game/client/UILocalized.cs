/*
 * Base for localized widgets; handleLocalizerInitialized is an empty virtual hook for subclasses.
 */
using UnityEngine;

public class UILocalized : MonoBehaviour 
{
	public UILocalized()
	{
	}

	private void Start () 
	{

	}

	public virtual void handleLocalizerInitialized()
	{
	}
}
