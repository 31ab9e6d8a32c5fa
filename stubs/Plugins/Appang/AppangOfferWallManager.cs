// Stand-in for the Appang offer wall's AppangOfferWallManager (the service is not available here): it never initialises, so no offer wall opens.
using UnityEngine;

public class AppangOfferWallManager : MonoBehaviour
{
	static AppangOfferWallManager instance;

	public bool initialized { get { return false; } }

	void Awake()
	{
		instance = this;
	}

	public static AppangOfferWallManager Get()
	{
		return instance;
	}

	public void OpenOfferWall()
	{
	}
}
