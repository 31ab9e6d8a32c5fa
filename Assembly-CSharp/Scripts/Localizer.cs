/*
 * Keeps one map from text keys to localized strings, filled from XML by PreInitialize with a given
 * text asset or by Initialize with a resource chosen by the current language. Both runs add only
 * keys not already present, so entries loaded earlier win over later ones. After a successful load
 * they set INITIALIZED and call back every UILocalized queued with AddPending, then empty the
 * queue. Localize returns the mapped text, the key itself when unmapped, or an empty string for a
 * null or empty key.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class Localizer {
    /// <summary>
    /// Also stores itself as the singleton, so Get reuses this instance.
    /// </summary>
    private Localizer() : base() {
        _singleton = this;
    }
    public static bool INITIALIZED = false;

    private static Localizer _singleton;
    private Dictionary<string, string> _stringMap = new Dictionary<string, string>();
    /// <summary>
    /// Static, so widgets can queue before the instance exists; a widget added after a load waits
    /// for the next load to be called back.
    /// </summary>
    private static List<UILocalized> PENDINGS = new List<UILocalized>();

    public static Localizer Get() {
        if (Localizer._singleton == null) {

            Localizer._singleton = new Localizer();
        }

        return Localizer._singleton;
    }

    public void PreInitialize(TextAsset textAsset)
    {
        try
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(textAsset.text);

            XmlNodeList xmlNodeList = xml.SelectNodes(Module1.nq<string>(120021703u));
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                XmlNode childNode = xmlNodeList[i];

                string key = childNode.Attributes[Module1.nq<string>(3420457688u)].InnerText;
                // First occurrence of a key is kept; later duplicates, in this file or a later
                // load, are ignored.
                if (this._stringMap.ContainsKey(key) == false) {
                    this._stringMap.Add(key, childNode.InnerText.Replace(Module1.np<string>(4200091970u), Module1.nr<string>(1993607172u)));
                }
            }

            // Reached only if parsing succeeded; an exception earlier leaves INITIALIZED and the
            // pending queue untouched.
            INITIALIZED = true;
            Utility.Log(string.Format(Module1.nr<string>(2377767406u), xmlNodeList.Count));

            // 모바일 초기화 타이밍이 늦어 앨범 이름 초기 세팅이 미리 되어 팻말되는 현상으로 Localizer 초기화 되면 다시 갱신함
            for (int j = 0; j < PENDINGS.Count; j++)
            {
                PENDINGS[j].handleLocalizerInitialized();
            }

            PENDINGS.Clear();
        }
        catch (System.Exception e)
        {
            Utility.LogException(e);
        }
    }

    public void Initialize()
    {
        try
        {
            // The file name is built from the current language short name and resolved to a full
            // global asset path.
            string filePath = Global.GlobalUtility.GlobalAssetFullName(string.Format(Module1.no<string>(1785089588u), Global.GlobalManager.Get().LanguageShortName()));

            string xmlDocument = Utility.LoadResource(filePath, typeof(string), true) as string;

            XmlDocument xml = new XmlDocument();
            xml.LoadXml(xmlDocument);

            XmlNodeList xmlNodeList = xml.SelectNodes(Module1.np<string>(1194726167u));
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                XmlNode childNode = xmlNodeList[i];

                string key = childNode.Attributes[Module1.nr<string>(4102756468u)].InnerText;
                if (this._stringMap.ContainsKey(key) == false) {
                    this._stringMap.Add(key, childNode.InnerText.Replace(Module1.no<string>(3628848359u), Module1.nq<string>(3561353160u)));
                }
            }

            INITIALIZED = true;
            Utility.Log(string.Format(Module1.np<string>(3542733982u), xmlNodeList.Count));

            for (int j = 0; j < PENDINGS.Count; j++)
            {
                PENDINGS[j].handleLocalizerInitialized();
            }

            PENDINGS.Clear();
        }
        catch (System.Exception e)
        {
            Utility.LogException(e);

            // 로컬라이징 데이터를 싹 갈아 엎었을 때 이전 텍스트 데이터가 옵플에 남아서 발생하는 오류
            // 무조건 삭제하는 보완 코드.
            PlayerPrefs.DeleteKey(Module1.no<string>(1515636130u));
        }
    }

    /// <summary>
    /// Example: an unmapped key "abc" returns "abc", so missing entries show their key rather than
    /// blank text.
    /// </summary>
    public string Localize(string key)
    {
        if (!Utility.IsNullOrEmpty(key))
        {
            string result;
            if (this._stringMap.TryGetValue(key, out result))
            {
                return result;
            }
            else
            {
                return key;
            }
        }
        else
        {
            return string.Empty;
        }
    }

    public enum Text
    {
        Text_00032 = 32,
    }

    public string GetText(int id)
    {
        // Enum ToString gives the member name for 32, "Text_00032"; an id with no member gives its
        // digits, e.g. 5 gives "5".
        return Localize(((Text)id).ToString());
    }

    public static string GetModeName(int mode)
    {
        // The mode number is appended to a fixed prefix to form the key, then looked up like any
        // other key.
        return LocalizerUtility.Localized(Module1.nq<string>(1085216244u) + mode);
    }

    public static void AddPending(UILocalized pending)
    {
        PENDINGS.Add(pending);
    }

    public static string LocalizingPath()
    {
        string localizeFolderName = Global.GlobalUtility.ShortName(Global.GlobalManager.Get().language);
        // Builds a path from the language short name between a fixed prefix and suffix.
        return Module1.nq<string>(3059610481u) + localizeFolderName + Module1.no<string>(3980311458u);
    }

    /// <summary>
    /// Empties the map and queue but leaves INITIALIZED as it was.
    /// </summary>
    public void Clear()
    {
        this._stringMap.Clear();
        PENDINGS.Clear();
    }
}
public static class LocalizerUtility
{
	/// <summary>
	/// Extension form of Localize on the shared instance, which Get creates if needed.
	/// </summary>
	public static string Localized(this string str)
	{
		return Localizer.Get().Localize(str);
	}
	
	/// <summary>
	/// Same lookup as Localized under a shorter name.
	/// </summary>
	public static string L(this string str)
	{
		return Localizer.Get().Localize(str);
	}	
}
