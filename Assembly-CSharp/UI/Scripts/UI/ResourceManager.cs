/*
 * Holds one shared cache of game definition data. Each Init method reads an XML text asset through
 * Utility.LoadResource, selects records with Constants.XML_PATH, turns each node into a Resource
 * object with that type's LoadFrom, and stores it in a list or an id-keyed dictionary. The getters
 * then read from those caches. InitAll loads the core tables. InitLate loads clan marks and
 * emblems, and also cuts Unity Sprites out of atlases held by DataManager, so those atlases must
 * exist before it runs. Maps, skills, item tiles and patterns load only through their own public
 * Init methods, each paired with a Clear method.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

public class ResourceManager
{
	/// <summary>
	/// Units, maps, skills and emblems are lists that are searched in order, so when ids repeat,
	/// the first entry added wins.
	/// </summary>
	List<ResourceUnit> units = new List<ResourceUnit>();
	List<ResourceMap> maps = new List<ResourceMap>();
	List<ResourceSkill> skills = new List<ResourceSkill>();

	/// <summary>
	/// Filled lazily by getSprite rather than by any Init method, and emptied by InitAll.
	/// </summary>
	Dictionary<string, ResourceSprite> sprites = new Dictionary<string, ResourceSprite>();
	
	public Dictionary<int, ResourceItem> items = new Dictionary<int, ResourceItem>();

	public List<ResourceClanMark> clanMarks = new List<ResourceClanMark>();
	public List<ResourceClanMark> clanMarkBackgrounds = new List<ResourceClanMark>();

	public Dictionary<int, ResourceItemTile> itemTiles = new Dictionary<int, ResourceItemTile>();
    public List<ResourceEmblem> emblems = new List<ResourceEmblem>();
    public Dictionary<int, ResourceLab> labs = new Dictionary<int, ResourceLab>();

    public Dictionary<int, ResourceGameMode> gameModes = new Dictionary<int, ResourceGameMode>();
    public Dictionary<int, ResourceCollection> collections = new Dictionary<int, ResourceCollection>();
    public Dictionary<int, ResourcePattern> patterns = new Dictionary<int, ResourcePattern>();
    public Dictionary<string, Sprite> clanMarkSprites = new Dictionary<string, Sprite>();
	public Dictionary<string, Sprite> emblemSprites = new Dictionary<string, Sprite>();
	public Dictionary<int, ResourceCutScene> cutScenes = new Dictionary<int, ResourceCutScene>();
	public Dictionary<int, ResourceAttendance> attendances = new Dictionary<int, ResourceAttendance>();
	/// <summary>
	/// Starts as empty default objects, so readers get a non-null value even if the matching Init
	/// method returns early.
	/// </summary>
	public ResourceUpgradeInfo upgradeInfoes = new ResourceUpgradeInfo();
	public ResourceLevelLimit levelLimitInfo = new ResourceLevelLimit();
    public List<ResourceItem> skinSets = new List<ResourceItem>();

    /// <summary>
    /// The centre pivot is used for clan mark sprites. The emblem pivot is bottom-centre, so emblem
    /// sprites are anchored at their lower edge.
    /// </summary>
    public Vector2 defaultPivot = new Vector2(0.5f, 0.5f);
	public Vector2 emblemPivot = new Vector2(0.5f, 0f);

    private ResourceManager() { }

	/// <summary>
	/// Created eagerly when the class is first used. The constructor is private, so get() and Get()
	/// both return this single instance.
	/// </summary>
	private static ResourceManager singleton = new ResourceManager();

	public static ResourceManager get()
	{
		return singleton;
	}

	public static ResourceManager Get()
    {
        return singleton;
    }

    /// <summary>
    /// Only the collections cleared here are reset. Attendances and cutScenes are not cleared, so
    /// on a repeat call their existing keys make Add throw, which is caught and logged. Skills,
    /// item tiles and patterns are neither cleared nor loaded here. Units and maps are cleared even
    /// though maps are not reloaded, so InitMaps must be called again afterwards.
    /// </summary>
    public void InitAll()
    {
		units.Clear();
		maps.Clear();

		sprites.Clear();
		items.Clear();
        labs.Clear();
        gameModes.Clear();
        collections.Clear();

        InitUnits();
        InitAttendance();
        InitItems();
        InitGameData();
        InitGameModes();
        InitLabs();
        InitCollections();
        InitTutorials();
        InitUpgradeInfoes();
    }

    /// <summary>
    /// The Clear calls matter because clanMarkSprites and emblemSprites use Dictionary.Add by
    /// sprite name. Without them, a second InitLate would throw on the first duplicate name.
    /// </summary>
    public void InitLate()
    {
		clanMarks.Clear();
		clanMarkBackgrounds.Clear();

		clanMarkSprites.Clear();
		emblems.Clear();
		emblemSprites.Clear();

		InitClanMarks();
		InitEmblems();
		InitEmblemList();
	}

	void InitGameData()
	{
		// This loads a single node rather than a node list, and hands it to GameData to read.
		string newsData = (string)Utility.LoadResource(Constants.ASSET_GAMEDATA, typeof(string), true);
		XmlDocument document = new XmlDocument();
		document.LoadXml(newsData);
		XmlNode node = document.SelectSingleNode(Constants.XML_PATH);

		// Both the missing-node path and the success path log the same text, so the log alone does
		// not tell them apart.
		if (node == null)
		{
			Utility.Log ("InitGameData");
			return;
		}

		GameData.Get().Load(node);

		// When GameData sets exceptionHandling, the method returns before ExceptionHandler is
		// cleared, so pending handler state is kept.
		if (GameData.Get().exceptionHandling)
		{
			return;
		}

		ExceptionHandler.Get().Clear();
		
		Utility.Log ("InitGameData");
	}

	void InitUnits()
	{
		string unitData = (string) Utility.LoadResource (Constants.ASSET_UNIT, typeof (string), true);
		XmlDocument document = new XmlDocument ();
		document.LoadXml (unitData);
		XmlNodeList nodeList = document.SelectNodes (Constants.XML_PATH);

		if (nodeList == null) {
			Utility.Log ("nodeList is null");
			return;
		}

		for (int i = 0; i < nodeList.Count; i++) {
			// This appends without clearing; UnitClear and InitAll clear the list first.
			units.Add (ResourceUnit.LoadFrom (nodeList [i]));
		}

		if (Constants.DEVELOPMENT_MODE) {
			Utility.Log (string.Format ("Units {0}", units.Count.ToString ()));
		}
	}

	void InitItems ()
	{
		items.Clear();
		// The asset name is the item asset base plus the current nation's short name, resolved
		// through GlobalAssetFullName. This selects a per-nation item table.
		string itemData = (string)Utility.LoadResource(Global.GlobalUtility.GlobalAssetFullName(Constants.ASSET_ITEM + Global.GlobalManager.Get().NationShortName()), typeof(string), true);

		XmlDocument document = new XmlDocument ();
		document.LoadXml (itemData);
		XmlNodeList nodeList = document.SelectNodes (Constants.XML_PATH);

		if (nodeList == null)
		{
			Utility.Log ("null");
			return;
		}

		for (int i = 0; i < nodeList.Count; i++)
		{
			// LoadFrom runs outside the try, so an exception while parsing a node propagates. Only
			// the dictionary insert is guarded.
			ResourceItem item = ResourceItem.LoadFrom (nodeList [i]);
			try
			{
				// Excluded items are skipped entirely, so getItemByID returns null for them.
				if (item.isExcluded == false)
				{	
					// On a duplicate id, Dictionary.Add throws ArgumentException, which is caught
					// below. The first item with that id stays and the later one is only logged.
					items.Add (item.id, item);
				}
			}
			catch(System.Exception)
			{
				Utility.Log(item.id);
			}
		}
		
		if (Constants.DEVELOPMENT_MODE)
		{
			Utility.Log (string.Format ("Items {0}", items.Count.ToString ()));
		}
	}
	
	/// <summary>
	/// This appends to maps without clearing, so calling it twice without ClearMaps duplicates
	/// every map. getMapByID would still return the first copy.
	/// </summary>
	public void InitMaps()
	{
		string infoData = (string)Utility.LoadResource(Constants.ASSET_MAP, typeof(string), true);

		XmlDocument document = new XmlDocument ();
		document.LoadXml (infoData);
		XmlNodeList nodeList = document.SelectNodes (Constants.XML_PATH);

		if (nodeList == null)
		{
			Utility.Log ("nodeList is null");
			return;
		}

		for (int i = 0; i < nodeList.Count; i++)
		{
			maps.Add (ResourceMap.LoadFrom (nodeList [i]));
		}
		
		if (Constants.DEVELOPMENT_MODE)
		{
			Utility.Log (string.Format ("Maps {0}", maps.Count.ToString ()));
		}
	}
	
	public void ClearMaps(){maps.Clear();}
	
	/// <summary>
	/// Like InitMaps, this appends without clearing; call ClearSkills first to reload.
	/// </summary>
	public void InitSkills()
	{
		string skillData = (string)Utility.LoadResource(Constants.ASSET_SKILL, typeof(string), true);
		
		XmlDocument document = new XmlDocument ();
		document.LoadXml (skillData);
		XmlNodeList nodeList = document.SelectNodes (Constants.XML_PATH);
		
		if (nodeList == null)
		{
			Utility.Log ("nodeList is null");
			return;
		}
		
		for (int i = 0; i < nodeList.Count; i++)
		{
			skills.Add (ResourceSkill.LoadFrom (nodeList [i]));
		}
		
		if (Constants.DEVELOPMENT_MODE)
		{
			Utility.Log (string.Format ("Skills {0}", skills.Count.ToString ()));
		}
	}
	
	public void ClearSkills(){skills.Clear();}

	void InitClanMarks()
	{
		string iconData = (string)Utility.LoadResource(Constants.ASSET_CLAN_MARK, typeof(string), true);
		XmlDocument document = new XmlDocument ();
		document.LoadXml (iconData);
		XmlNodeList nodeList = document.SelectNodes (Constants.XML_PATH);
		
		if (nodeList == null)
		{
			Utility.Log ("nodeList is null");
			return;
		}

		ResourceClanMark resource;
		for (int i = 0; i < nodeList.Count; i++)
		{
            resource = ResourceClanMark.LoadFrom(nodeList[i]);
            // Hidden marks are dropped before sorting. Marks whose type is neither MARK nor
            // BACKGROUND go into neither list.
            if (resource.visible == false) continue;

            if (resource.type == ResourceClanMark.Type.MARK)
            {
                clanMarks.Add(resource);
            }
			else if(resource.type == ResourceClanMark.Type.BACKGROUND)
            {
                clanMarkBackgrounds.Add(resource);
            }
        }

		UIAtlas atlas = DataManager.get().clanMarkAtlas;
		List<UISpriteData> spriteDatas = atlas.spriteList;
		Texture2D texture = atlas.texture as Texture2D;

		for(int i = 0; i < spriteDatas.Count; i++)
		{
			UISpriteData spriteData = spriteDatas[i];
			// The atlas data measures y from the top edge, while a Unity Rect measures it from the
			// bottom, so y is flipped as texture.height - y - height. Example: in a
			// 1024-pixel-high texture, a 64-pixel sprite at y 0 gets rect y 1024 - 0 - 64 = 960.
			// Pixels-per-unit is 1 and the mesh is a full rectangle.
			clanMarkSprites.Add(spriteData.name, Sprite.Create(texture,new Rect(spriteData.x,texture.height-spriteData.y-spriteData.height,spriteData.width,spriteData.height),defaultPivot, 1f, 0, SpriteMeshType.FullRect));
		}
		
		if (Constants.DEVELOPMENT_MODE)
		{
			Utility.Log (string.Format ("clanmarks {0}",(clanMarks.Count + clanMarkBackgrounds.Count).ToString ()));
		}
	}
	
	public void InitItemTiles()
	{
		string infoData = (string)Utility.LoadResource(Constants.ASSET_ITEM_TILE, typeof(string), true);
		
		XmlDocument document = new XmlDocument ();
		document.LoadXml (infoData);
		XmlNodeList nodeList = document.SelectNodes (Constants.XML_PATH);

		if (nodeList == null)
		{
			Utility.Log ("nodeList is null");
			return;
		}

		ResourceItemTile item;
		for (int i = 0; i < nodeList.Count; i++)
		{
			item = ResourceItemTile.LoadFrom (nodeList [i]);
			// Duplicates are checked up front instead of caught. The first tile with an id is kept
			// and later ones are logged. The dictionary is not cleared here, so a reload without
			// ClearItemTiles keeps the old entries.
			if(itemTiles.ContainsKey(item.id) == false)
				itemTiles.Add (item.id, item);
			else
				Utility.Log(item.id);
		}
		
		if (Constants.DEVELOPMENT_MODE)
		{
			Utility.Log (string.Format ("Item Tiles {0}", itemTiles.Count.ToString ()));
		}
	}

	public void ClearItemTiles(){itemTiles.Clear();}

	void InitEmblems()
	{
		string emblemData = (string)Utility.LoadResource(Constants.ASSET_EMBLEM_GUIDE, typeof(string), true);
		XmlDocument document = new XmlDocument ();
		document.LoadXml (emblemData);
		XmlNodeList nodeList = document.SelectNodes (Constants.XML_PATH);
		
		if (nodeList == null)
		{
			Utility.Log ("nodeList is null");
			return;
		}
		
		for (int i = 0; i < nodeList.Count; i++)
		{
			ResourceEmblem item = ResourceEmblem.LoadFrom (nodeList [i]);
			// Emblems are appended without clearing; InitLate clears the list before calling this.
			emblems.Add (item);
		}
		
		if (Constants.DEVELOPMENT_MODE)
		{
			Utility.Log (string.Format ("emblems {0}", emblems.Count.ToString ()));
		}
	}

	void InitEmblemList()
	{
		UIAtlas atlas = DataManager.get().newEmblemAtlas;
		List<UISpriteData> spriteDatas = atlas.spriteList;
		Texture2D texture = atlas.texture as Texture2D;
		
		for(int i = 0; i < spriteDatas.Count; i++)
		{
			UISpriteData spriteData = spriteDatas[i];
			// This uses the same top-to-bottom y flip as clan marks, but with emblemPivot, so each
			// emblem sprite's origin sits at its bottom-centre.
			emblemSprites.Add(spriteData.name, Sprite.Create(texture,new Rect(spriteData.x,texture.height-spriteData.y-spriteData.height,spriteData.width,spriteData.height),emblemPivot, 1f, 0, SpriteMeshType.FullRect));
		}
	}

	public void InitLabs()
	{
		string infoData = (string)Utility.LoadResource(Constants.ASSET_LAB, typeof(string), true);

		XmlDocument document = new XmlDocument ();
		document.LoadXml (infoData);
		XmlNodeList nodeList = document.SelectNodes (Constants.XML_PATH);

		if (nodeList == null)
		{
			Utility.Log ("nodeList is null");
			return;
		}

		for (int i = 0; i < nodeList.Count; i++)
		{
			ResourceLab item = ResourceLab.LoadFrom (nodeList [i]);
			try
			{
				// Labs are keyed by their id, and GetLabByLevel looks them up with that same key,
				// so the level passed there must match a lab's id. Duplicates keep the first entry
				// and log the id.
				labs.Add (item.id, item);
			}
			catch(Exception)
			{
				Debug.Log(item.id);
			}
		}
		
		if (Constants.DEVELOPMENT_MODE)
		{
			Utility.Log (string.Format ("Labs {0}", labs.Count.ToString ()));
		}
	}

	public void ClearLabs(){labs.Clear();}

    public void InitGameModes()
    {
        string infoData = (string)Utility.LoadResource(Constants.ASSET_GAMEMODE, typeof(string), true);

        XmlDocument document = new XmlDocument();
        document.LoadXml(infoData);
        XmlNodeList nodeList = document.SelectNodes(Constants.XML_PATH);

        if (nodeList == null)
        {
            Utility.Log("nodeList is null");
            return;
        }

        for (int i = 0; i < nodeList.Count; i++)
        {
            ResourceGameMode item = ResourceGameMode.LoadFrom(nodeList[i]);

            try
            {
                // Duplicate ids are caught and logged, and the first game mode loaded keeps the
                // key.
                gameModes.Add(item.id, item);
            }
            catch (Exception)
            {
                Utility.Log(item.id);
            }
        }

        if (Constants.DEVELOPMENT_MODE)
        {
            Utility.Log(string.Format("GameModes {0}", gameModes.Count));
        }
    }

    public void ClearGameModes() { gameModes.Clear(); }

    public void InitCollections()
    {
        string infoData = (string)Utility.LoadResource(Constants.ASSET_COLLECTION, typeof(string), true);

        XmlDocument document = new XmlDocument();
        document.LoadXml(infoData);
        XmlNodeList nodeList = document.SelectNodes(Constants.XML_PATH);

        if (nodeList == null)
        {
            Utility.Log("nodeList is null");
            return;
        }

        for (int i = 0; i < nodeList.Count; i++)
        {
            ResourceCollection item = ResourceCollection.LoadFrom(nodeList[i]);
            try
            {
                // Duplicate ids are caught and logged, and the first collection loaded keeps the
                // key.
                collections.Add(item.id, item);
            }
            catch (Exception)
            {
                Utility.Log(item.id);
            }
        }

        if (Constants.DEVELOPMENT_MODE)
        {
            Utility.Log(string.Format("Collections {0}", collections.Count.ToString()));
        }
    }

    public void ClearCollections() { collections.Clear(); }

    /// <summary>
    /// This is not called by InitAll, and the dictionary is not cleared here. Reloading without
    /// ClearPatterns sends every existing id into the catch branch.
    /// </summary>
    public void InitPatterns()
    {
        string infoData = (string)Utility.LoadResource(Constants.ASSET_PATTERN, typeof(string), true);

        XmlDocument document = new XmlDocument();
        document.LoadXml(infoData);
        XmlNodeList nodeList = document.SelectNodes(Constants.XML_PATH);

        if (nodeList == null)
        {
            Utility.Log("nodeList is null");
            return;
        }

        for (int i = 0; i < nodeList.Count; i++)
        {
            ResourcePattern item = ResourcePattern.LoadFrom(nodeList[i]);

            try
            {
                patterns.Add(item.id, item);
            }
            catch (Exception)
            {
                Utility.Log(item.id);
            }
        }

        if (Constants.DEVELOPMENT_MODE)
        {
            Utility.Log(string.Format("Patterns {0}", patterns.Count));
        }
    }

    public void ClearPatterns() { patterns.Clear(); }

    public void InitTutorials()
    {
        // The tutorial asset name is resolved through GlobalAssetFullName, like the attendance
        // asset. One document supplies three things: the cut scenes, the level-limit info and the
        // tutorial dialog.
        string tutorialData = (string)Utility.LoadResource(Global.GlobalUtility.GlobalAssetFullName(Constants.ASSET_TUTORIAL), typeof(string), true);

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(tutorialData);
        XmlNodeList nodeList = xmlDoc.SelectNodes(Constants.XML_PATH);

        if (nodeList == null)
        {
            Utility.Log("nodeList is null");
            return;
        }

        for (int i = 0; i < nodeList.Count; i++)
        {
            ResourceCutScene item = ResourceCutScene.LoadFrom(nodeList[i]);
            try
            {
                // Cut scenes are keyed by their mode, not an id, and GetCutSceneByMode reads them
                // back by that mode.
                cutScenes.Add(item.mode, item);
            }
            catch (Exception)
            {
                Utility.Log(item.mode);
            }
        }

        XmlNode node = xmlDoc.SelectSingleNode("Data/ElfinLevelLimitInfo");

        // Returning here also skips the tutorial dialog setup below. A missing level-limit node
        // therefore leaves both levelLimitInfo and TutorialManager unset.
        if (node == null)
        {
            Utility.Log("node is null");
            return;
        }

        ResourceLevelLimit resourceLevelLimit = ResourceLevelLimit.LoadFrom(node);

        levelLimitInfo = resourceLevelLimit;

        XmlNode dialogNode = xmlDoc.SelectSingleNode("Data/TutorialDialog");

        // The dialog node is passed on without a null check, so handling a missing TutorialDialog
        // node is left to TutorialManager.
        TutorialManager.Get().InitTutorialDialog(dialogNode);

    }

	public void InitUpgradeInfoes()
	{
		string upgradeData = (string)Utility.LoadResource(Constants.ASSET_UPGRADE, typeof(string), true);
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(upgradeData);
		XmlNode upgradeNode = xmlDoc.SelectSingleNode("Data/UpgradeInfo");
		
		if (upgradeNode == null)
		{
			Utility.Log("upgradeNode is null");
			return;
		}

		// If the node is missing, the method returns early and upgradeInfoes keeps its previous
		// object, the empty default on the first run.
		ResourceUpgradeInfo resourceUpgradeInfo = ResourceUpgradeInfo.LoadFrom(upgradeNode);

		upgradeInfoes = resourceUpgradeInfo;
	}

    public void InitAttendance()
    {
        string attendanceData = (string)Utility.LoadResource(Global.GlobalUtility.GlobalAssetFullName(Constants.ASSET_ATTENDANCE), typeof(string), true);

        XmlDocument xmlDoc = new XmlDocument();
        // Only this loader guards LoadXml. Malformed attendance data is logged and leaves
        // attendances untouched, whereas the other loaders let the parse exception propagate.
        try
        {
            xmlDoc.LoadXml(attendanceData);
        }
        catch (Exception)
        {
            Utility.Log("attendanceData is invalid");
            return;
        }
        XmlNodeList nodeList = xmlDoc.SelectNodes(Constants.XML_PATH);

        if (nodeList == null)
        {
            Utility.Log("nodeList is null");
            return;
        }

        for (int i = 0; i < nodeList.Count; i++)
        {
            ResourceAttendance item = ResourceAttendance.LoadFrom(nodeList[i]);
            try
            {
                attendances.Add(item.id, item);
            }
            catch (Exception)
            {
                Utility.Log(item.id);
            }
        }
    }

    public void ClearAttendance() { attendances.Clear(); }

	/// <summary>
	/// This is a linear scan, O(n) per call, returning the first unit with a matching id, or null.
	/// </summary>
	public ResourceUnit getUnitByID (int id)
	{
		ResourceUnit result;
		for(int i = 0; i < units.Count; i++)
		{
			result = units[i];

			if(result.id == id) return result;
		}
		return null;
	}

	public ResourceMap getMapByID (int id)
	{
		ResourceMap result;
		for(int i = 0; i < maps.Count; i++)
		{
			result = maps[i];
			
			if(result.id == id) return result;
		}
		return null;
	}

	public ResourceSkill getSkillByID (int id)
	{
		ResourceSkill result;
		for(int i = 0; i < skills.Count; i++)
		{
			result = skills[i];
			
			if(result.id == id) return result;
		}
		return null;
	}
	
	public ResourceItem getItemByID (int id)
	{
		ResourceItem val;
		if (items.TryGetValue(id, out val))
		{
			return val;
		}

		return null;
	}

	/// <summary>
	/// This scans every item, O(n), and skips items without a googleItemID. If several items share
	/// a product id, which one is returned depends on the dictionary's enumeration order.
	/// </summary>
	public ResourceItem GetItemByProductID(string productId)
	{
		foreach(var pair in items)
		{
			if (pair.Value.googleItemID != null && pair.Value.googleItemID.Equals(productId))
			{
				return pair.Value;
			}
		}

		return null;
	}

	/// <summary>
	/// This never returns null. An unknown name creates a new ResourceSprite and caches it, so
	/// later calls with the same name get the same instance.
	/// </summary>
	public ResourceSprite getSprite(string name)
	{
		ResourceSprite sprite;
		if(sprites.TryGetValue(name,out sprite))
		{
			return sprite;
		}
		sprite = new ResourceSprite(name);
		sprites.Add(name,sprite);
		return sprite;
	}

	/// <summary>
	/// Only visible MARK entries are searched here. Backgrounds live in a separate list, and an id
	/// that is only a background returns null.
	/// </summary>
	public ResourceClanMark getClanMarkByID(int id)
	{
		ResourceClanMark clanMark;
		for(int i = 0; i < clanMarks.Count; i++)
		{
			clanMark = clanMarks[i];
			
			if(clanMark.id == id) return clanMark;
		}
		return null;
	}

	public ResourceClanMark getClanMarkBackgroundByID(int id)
	{
		ResourceClanMark clanMark;
		for(int i = 0; i < clanMarkBackgrounds.Count; i++)
		{
			clanMark = clanMarkBackgrounds[i];
			
			if(clanMark.id == id) return clanMark;
		}
		return null;
	}
	
	public ResourceItemTile getItemTileByID (int id)
	{
		ResourceItemTile val;
		if (itemTiles.TryGetValue(id, out val))
		{
			return val;
		}
		
		return null;
	}

	public ResourceEmblem GetEmblemByID(int id)
	{
		ResourceEmblem result;
		for(int i = 0; i < emblems.Count; i++)
		{
			result = emblems[i];
			
			if(result.id == id) return result;
		}
		return null;
	}

	/// <summary>
	/// The key is the lab id assigned in InitLabs, passed here as level.
	/// </summary>
	public ResourceLab GetLabByLevel(int level)
	{
		ResourceLab item;
		if(labs.TryGetValue(level,out item))
		{
			return item;
		}
		
		return null;
	}

    public ResourceGameMode GetGameModeById(int id)
    {
        ResourceGameMode item;
        if (gameModes.TryGetValue(id, out item))
        {
            return item;
        }

        return null;
    }

    public ResourceCollection GetCollectionById(int id)
    {
        ResourceCollection item;
        if (collections.TryGetValue(id, out item))
        {
            return item;
        }

        return null;
    }

    public ResourcePattern GetPatternById(int id)
    {
        ResourcePattern item;
        if (patterns.TryGetValue(id, out item))
        {
            return item;
        }

        return null;
    }

	public ResourceCutScene GetCutSceneByMode(int mode)
	{
		ResourceCutScene item;
		if(cutScenes.TryGetValue(mode,out item))
		{
			return item;
		}
		return null;
	}

	/// <summary>
	/// This reloads units from the asset. Clearing first stops duplicates from building up, since
	/// InitUnits only appends.
	/// </summary>
	public void UnitClear()
	{
		units.Clear();
		InitUnits ();
	}

	/// <summary>
	/// This returns the live list, not a copy, so changes made by the caller alter the cache that
	/// getUnitByID searches.
	/// </summary>
	public List<ResourceUnit> getUnits()
	{
		return units;
	}
}
