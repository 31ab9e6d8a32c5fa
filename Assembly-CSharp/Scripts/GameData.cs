/*
 * Holds game settings read once from an XML node by Load and served through read-only properties
 * from a single shared instance made when the class is first used. Load fills each field from a
 * named child of the node, passing a literal value alongside each key, and stores the sentry flag
 * in PlayerPrefs. It also appends the ladder and custom excluded nations, which
 * isCurrentNationExcluded then searches. Until Load runs, the fields keep their initializer
 * values. The two background music properties check the loaded name against AudioController and
 * fall back to a fixed name.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

public class GameData
{
    public GameData() : base() {
    }
    /// <summary>
    /// Built eagerly by the static initializer, so Get never returns null, even before Load has
    /// filled it.
    /// </summary>
    private static GameData _singleton = new GameData();
    public static GameData Get() {
        return GameData._singleton;
    }

    private int _megaPhonePrice = 0;
    public int megaPhonePrice
    {
        get { return _megaPhonePrice; }
    }

    private int _videoAdvMaxReward = 0;
    public int videoAdvMaxReward
    {
        get { return _videoAdvMaxReward; }
    }

    private int _videoAdvPeriod = 0;
    public int videoAdvPeriod
    {
        get { return _videoAdvPeriod; }
    }

    public enum ExcludedContents
    {
        /// <summary>
        /// 래더전 제외 국가 목록 사용
        /// </summary>
        LADDER,     // 래더전
        /// <summary>
        /// 커스텀전 제외 국가 목록 사용
        /// </summary>
        CUSTOM,     // 커스텀전
        COUNT = 3,  // <= 구분용
    };

    /// <summary>
    /// Filled only by Load, which appends without clearing, so a second Load call adds the same
    /// nations again.
    /// </summary>
    private List<Global.Nations> _ladderExcludedCountry = new List<Global.Nations>();
    private List<Global.Nations> _customExcludedCountry = new List<Global.Nations>();

    /// <summary>
    /// Same value as the fallback Load passes, so the setting reads the same before and after a
    /// Load that has no such child.
    /// </summary>
    private Constants.ResultAdType _resultAdType = Constants.ResultAdType.PICKING_ONLY;
    public Constants.ResultAdType resultAdType
    {
        get { return _resultAdType; }
    }

    private bool _exceptionHandling;
    public bool exceptionHandling
    {
        get { return _exceptionHandling; }
    }

    private bool _skinRefreshAtLobby;
    public bool skinRefreshAtLobby {
        get { return _skinRefreshAtLobby; }
    }

    private bool _unloadMapsAtSceneSwtich = false;
    public bool unloadMapsAtSceneSwtich {
        get { return _unloadMapsAtSceneSwtich; }
    }

    private string _themeBGM;
    public string themeBGM {
        // Returns the loaded name only when AudioController knows an item by that name, so a
        // misspelled setting still gives a playable track.
        get
        {
            if (AudioController.GetAudioItem(_themeBGM) != null)
            {
                return _themeBGM;
            }
            else
            {
                return Module1.nq<string>(938532394u);
            }
        }
    }

    private string _plazaBGM;
    public string plazaBGM {
        // Same check as themeBGM, with its own fallback name.
        get
        {
            if (AudioController.GetAudioItem(_plazaBGM) != null)
            {
                return _plazaBGM;
            }
            else
            {
                return Module1.no<string>(1206422568u);
            }
        }
    }

    private bool _usingSentry;
    public bool usingSentry {
        get { return _usingSentry; }
    }

    private int _noviceChannelMaxLevel;
    public int noviceChannelMaxLevel {
        get { return _noviceChannelMaxLevel; }
    }

    private int _ladderChannelMinLevel;
    public int ladderChannelMinLevel {
        get { return _ladderChannelMinLevel; }
    }

    private float _movableUnitAttackDist;
    public float movableUnitAttackDist {
        get { return _movableUnitAttackDist; }
    }

    public IList<Global.Nations> ladderExcludedCountry
    {
        // AsReadOnly gives a wrapper over the live list, so callers cannot add to it but do see
        // what a later Load appends.
        get { return _ladderExcludedCountry.AsReadOnly(); }
    }

    public IList<Global.Nations> customExcludedCountry
    {
        get { return _customExcludedCountry.AsReadOnly(); }
    }

    public void Load(XmlNode n)
    {
        // Each value comes from a named child of n; the literal passed with the key differs per
        // setting, e.g. 300 for the video ad period and 12.5 for the attack distance.
        _megaPhonePrice = Utility.GetChildInt(n, Module1.nr<string>(3555358399u), 3);
        _videoAdvMaxReward = Utility.GetChildInt(n, Module1.nq<string>(1255374446u), -1);
        _videoAdvPeriod = Utility.GetChildInt(n, Module1.nr<string>(1847874696u), 300);

        // The stored int is cast straight to the enum, so a number with no matching member is kept
        // as is.
        _resultAdType = (Constants.ResultAdType)Utility.GetChildInt(n, Module1.ns<string>(1372936362u), (int)Constants.ResultAdType.PICKING_ONLY);

        _exceptionHandling = Utility.GetChildBoolean(n, Module1.np<string>(1044391335u), true);
        _skinRefreshAtLobby = Utility.GetChildBoolean(n, Module1.np<string>(526312277u), true);
        _unloadMapsAtSceneSwtich = Utility.GetChildBoolean(n, Module1.no<string>(2392373444u), false);

        _themeBGM = Utility.GetChildText(n, Module1.no<string>(667894985u), Module1.nr<string>(192907070u));
        _plazaBGM = Utility.GetChildText(n, Module1.nq<string>(1358053141u), Module1.nq<string>(1270042831u));

        _usingSentry = Utility.GetChildBoolean(n, Module1.nr<string>(3805165365u), true);

        _noviceChannelMaxLevel = Utility.GetChildInt(n, Module1.nq<string>(3000936941u), 30);

        _ladderChannelMinLevel = Utility.GetChildInt(n, Module1.nq<string>(680363882u), 30);

        _movableUnitAttackDist = Utility.GetChildFloat(n, Module1.ns<string>(353937530u), 12.5f);

        // Written as 1 or 0 to PlayerPrefs so the choice is kept on the device between runs.
        PlayerPrefs.SetInt(Module1.nq<string>(3355946410u), _usingSentry ? 1 : 0);

        // Runs after the scalar settings; a missing list child only logs and leaves that list as
        // it was.
        InputExcludeCountryToList(ref n, Module1.nr<string>(2907660116u), ref _ladderExcludedCountry);
        InputExcludeCountryToList(ref n, Module1.nq<string>(2308579297u), ref _customExcludedCountry);
    }

    /// <summary>
    /// Finds the child named xmlMember, selects its entries and maps each entry's text through
    /// ShortNameToNation, adding every result except NONE. Unknown short names are dropped without
    /// a log; duplicates are added again.
    /// </summary>
    private void InputExcludeCountryToList(ref XmlNode n, string xmlMember, ref List<Global.Nations> inputList)
    {
        XmlNode xmlMemberNode = n.SelectSingleNode(xmlMember);

        // A missing child gives null here, so the log-and-return below covers both a missing child
        // and no match.
        XmlNodeList memberList = (xmlMemberNode != null) ? xmlMemberNode.SelectNodes(Module1.nq<string>(4282973534u)) : null;

        if (memberList == null)
        {
            Utility.Log(Module1.np<string>(3534407955u));
            return ;
        }

        for(int i = 0; i < memberList.Count; i++)
        {
            Global.Nations nation = Global.GlobalUtility.ShortNameToNation(memberList[i].InnerText);

            if (nation != Global.Nations.NONE)
            {
                inputList.Add(nation);
            }
        }
    }

    /// <summary>
    /// Linear search of the list for the given content; any other content value, such as COUNT,
    /// returns false.
    /// </summary>
    public bool isCurrentNationExcluded(Global.Nations currentNation, ExcludedContents content)
    {
        switch(content)
        {
            case ExcludedContents.LADDER:
                for (int i = 0; i < _ladderExcludedCountry.Count; i++)
                {
                    if (_ladderExcludedCountry[i] == currentNation)
                    {
                        return true;
                    }
                }
                return false;
            case ExcludedContents.CUSTOM:
                for (int i = 0; i < _customExcludedCountry.Count; i++)
                {
                    if (_customExcludedCountry[i] == currentNation)
                    {
                        return true;
                    }
                }
                return false;
        }
        return false;
    }
}
