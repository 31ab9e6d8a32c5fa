/*
 * Single-line static helpers on the partial Scene_Game class. Each one forwards to one field read,
 * one field write, one constructor or one Unity or .NET call. Most of them read fields of sylefen
 * types: player RPG stats, room state, units, channels and login results. Others build PetRequest,
 * FireCustomEvent and WeaponUpgrade objects and set their fields, or wrap PlayerPrefs, System.IO,
 * Input, Transform, AndroidJavaObject and PathologicalGames pool calls. None of them keep state or
 * need a call order, and the two nested types only hold values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using DG.Tweening;
using PathologicalGames;
using System.IO;
using sylefen;

public partial class Scene_Game : Scene_Base
{
    internal static int GetChatMacroSlotLevel(sylefen.TPlayerPrivate a)
    {
        return a.chatMacroSlotLevel;
    }
    /// <summary>
    /// PlayerPrefs.SetInt writes to the in-memory prefs store; it reaches disk when
    /// PlayerPrefs.Save runs or the application quits.
    /// </summary>
    internal static void SetPlayerPrefsInt(string a, int b)
    {
        PlayerPrefs.SetInt(a, b);
    }
    internal static sylefen.WeaponUpgrade CreateWeaponUpgrade()
    {
        return new sylefen.WeaponUpgrade();
    }
    internal static sylefen.TPlayerRPG GetRpg(sylefen.TPlayer a)
    {
        return a.rpg;
    }
    internal static int GetBaseExp(sylefen.TPlayerRPG a)
    {
        return a.baseExp;
    }
    internal static int GetExp(sylefen.TPlayerRPG a)
    {
        return a.exp;
    }
    internal static int GetMaxExp(sylefen.TPlayerRPG a)
    {
        return a.maxExp;
    }
    internal static int GetHp(sylefen.TUnit a)
    {
        return a.hp;
    }
    internal static int GetMaxHp(sylefen.TUnit a)
    {
        return a.maxHP;
    }
    internal static int GetGameMoney(sylefen.TPlayerPrivate a)
    {
        return a.gameMoney;
    }
    internal static int GetLevel(sylefen.TPlayerRPG a)
    {
        return a.level;
    }
    internal static int GetWeaponLevel(sylefen.TPlayerRPG a)
    {
        return a.weaponLevel;
    }
    internal static int GetRoomState(sylefen.TRoom a)
    {
        return a.state;
    }
    internal static int GetSelectedMap(sylefen.TRoom a)
    {
        return a.selectedMap;
    }
    internal static int GetMaxRound(sylefen.TRoom a)
    {
        return a.maxRound;
    }
    /// <summary>
    /// string.Concat treats a null argument as an empty string, so ConcatThree("a", null, 3) gives
    /// "a3".
    /// </summary>
    internal static string ConcatThree(object a, object b, object c)
    {
        return string.Concat(a, b, c);
    }
    /// <summary>
    /// string.Format throws FormatException when a placeholder index is past the end of b, for
    /// example "{1}" with a one-element array.
    /// </summary>
    internal static string FormatString(string a, object[] b)
    {
        return string.Format(a, b);
    }
    internal static int GetChannelType(sylefen.TChannel a)
    {
        return a.type;
    }
    internal static GameObject GetGameObject(Component a)
    {
        return a.gameObject;
    }
    internal static sylefen.PetRequest CreatePetRequest()
    {
        return new sylefen.PetRequest();
    }
    internal static void SetPetRequestType(sylefen.PetRequest a, int b)
    {
        a.type = b;
    }
    internal static void SetPetRequestParam1(sylefen.PetRequest a, int b)
    {
        a.param1 = b;
    }
    internal static bool DirectoryExists(string a)
    {
        return Directory.Exists(a);
    }
    internal static DirectoryInfo CreateDirectory(string a)
    {
        // Directory.CreateDirectory also creates any missing parent directories and does nothing
        // if the path already exists.
        return Directory.CreateDirectory(a);
    }
    internal static string GetPersistentDataPath()
    {
        return Application.persistentDataPath;
    }
    internal static bool FileExists(string a)
    {
        return File.Exists(a);
    }
    internal static void DeleteFile(string a)
    {
        // File.Delete does not throw when the file is absent.
        File.Delete(a);
    }
    internal static void MoveFile(string a, string b)
    {
        // File.Move throws if the source is missing.
        File.Move(a, b);
    }
    internal static DirectoryInfo GetParentDirectory(string a)
    {
        return Directory.GetParent(a);
    }
    internal static string DirectoryInfoToString(System.IO.DirectoryInfo a)
    {
        return a.ToString();
    }
    /// <summary>
    /// Pairs a Terrain2D item tile with a 2D position; the constructor stores both values as given,
    /// with no checks.
    /// </summary>
    private class OldItemTile
    {
        public Terrain2D.ItemTile tile;
        public Vector2 pos;
        public OldItemTile(Terrain2D.ItemTile tile, Vector2 pos)
        {
            this.tile = tile;
            this.pos = pos;
        }
    }
    /// <summary>
    /// Because Couple is a struct, assigning it copies its three fields, so changing a field on a
    /// copy leaves the stored value unchanged.
    /// </summary>
    private struct Couple
    {
        public MovableUnit player1;
        public MovableUnit player2;
        public GameObject effect;
        public Couple(MovableUnit player1, MovableUnit player2, GameObject effect)
        {
            this.player1 = player1;
            this.player2 = player2;
            this.effect = effect;
        }
    }
    /// <summary>
    /// The class is looked up by its fully qualified Java name through the Android Java bridge,
    /// which works only in an Android player.
    /// </summary>
    internal static AndroidJavaClass CreateAndroidJavaClass(string a)
    {
        return new AndroidJavaClass(a);
    }
    internal static AndroidJavaObject CreateAndroidJavaObject(string a, object[] b)
    {
        return new AndroidJavaObject(a, b);
    }
    /// <summary>
    /// AndroidJavaObject.Call with a string and an argument array invokes a Java method that
    /// returns nothing.
    /// </summary>
    internal static void CallAndroidMethod(AndroidJavaObject a, string b, object[] c)
    {
        a.Call(b, c);
    }
    internal static sylefen.Packet.Type GetPacketType(sylefen.Packet a)
    {
        return a.type;
    }
    internal static void SetParent(Transform a, Transform b)
    {
        a.SetParent(b);
    }
    internal static sylefen.TUnit GetWelcomeUnit(sylefen.WelcomeField a)
    {
        return a.me;
    }
    internal static System.Collections.Generic.List<float> GetUnitPosition(sylefen.TUnit a)
    {
        return a.position;
    }
    internal static long GetUnitId(sylefen.TUnit a)
    {
        return a.id;
    }
    /// <summary>
    /// Uses UnityEngine.Object's implicit bool conversion, which gives false for null and also for
    /// an object that has been destroyed while its C# reference still exists.
    /// </summary>
    internal static bool IsAlive(UnityEngine.Object a)
    {
        return a;
    }
    internal static int GetUnitType(sylefen.TUnit a)
    {
        return a.type;
    }
    internal static sylefen.FireCustomEvent CreateFireCustomEvent()
    {
        return new sylefen.FireCustomEvent();
    }
    internal static void SetFireCustomEventType(sylefen.FireCustomEvent a, int b)
    {
        a.type = b;
    }
    internal static System.Collections.Generic.List<int> GetFireCustomEventParams(sylefen.FireCustomEvent a)
    {
        return a.@params;
    }
    /// <summary>
    /// Unity's Destroy postpones the actual destruction until after the current Update loop.
    /// </summary>
    internal static void DestroyUnityObject(UnityEngine.Object a)
    {
        Destroy(a);
    }
    internal static System.Collections.Generic.List<long> GetCouplePairs(sylefen.TRoom a)
    {
        return a.couplePairs;
    }
    /// <summary>
    /// Convert.ToBoolean(int) is false only for 0, so both 2 and -1 give true.
    /// </summary>
    internal static bool IntToBool(int a)
    {
        return Convert.ToBoolean(a);
    }
    internal static float GetDeltaTime()
    {
        return Time.deltaTime;
    }
    /// <summary>
    /// Input.GetMouseButton is true on every frame the button is held, not just the first; 0 is the
    /// primary button.
    /// </summary>
    internal static bool IsMouseButtonHeld(int a)
    {
        return Input.GetMouseButton(a);
    }
    internal static bool IsKeyHeld(UnityEngine.KeyCode a)
    {
        return Input.GetKey(a);
    }
    /// <summary>
    /// Input.touches builds a new array on each call.
    /// </summary>
    internal static UnityEngine.Touch[] GetTouches()
    {
        return Input.touches;
    }
    /// <summary>
    /// localPosition is relative to the parent transform, while SetPosition below sets world space.
    /// </summary>
    internal static void SetLocalPosition(UnityEngine.Transform a, UnityEngine.Vector3 b)
    {
        a.localPosition = b;
    }
    /// <summary>
    /// For an orthographic camera this is half the vertical view height in world units.
    /// </summary>
    internal static float GetOrthographicSize(UnityEngine.Camera a)
    {
        return a.orthographicSize;
    }
    internal static void SetPosition(UnityEngine.Transform a, UnityEngine.Vector3 b)
    {
        a.position = b;
    }
    internal static int GetLoginStatus(sylefen.LoginResult a)
    {
        return a.status;
    }
    /// <summary>
    /// SceneManager.LoadScene without a mode unloads the open scenes, and the new scene finishes
    /// loading on the next frame.
    /// </summary>
    internal static void LoadScene(string a)
    {
        SceneManager.LoadScene(a);
    }
    /// <summary>
    /// Returns b when key a has no stored value.
    /// </summary>
    internal static int GetPlayerPrefsInt(string a, int b)
    {
        return PlayerPrefs.GetInt(a, b);
    }
    /// <summary>
    /// When c is true, the object keeps its world position, rotation and scale under the new
    /// parent; when false, it keeps its local values. The two-argument overload above behaves like
    /// true.
    /// </summary>
    internal static void SetParent(Transform a, Transform b, bool c)
    {
        a.SetParent(b, c);
    }
    internal static void AddPrefabPool(PathologicalGames.SpawnPool a, UnityEngine.Transform b)
    {
        a.AddPrefabPool(b);
    }
    internal static sylefen.TUnitBase GetUnitBase(sylefen.TUnit a)
    {
        return a.@base;
    }
    internal static int GetDataId(sylefen.TUnitBase a)
    {
        return a.dataID;
    }
    internal static int GetUnitTag(sylefen.TUnit a)
    {
        return a.tag;
    }
    internal static bool IsHackDetectorOn(sylefen.LoginResult a)
    {
        return a.turnHackDetector;
    }
    /// <summary>
    /// Resources.FindObjectsOfTypeAll also returns inactive objects and loaded assets that are not
    /// in any scene.
    /// </summary>
    internal static UnityEngine.Object[] FindAllObjectsOfType(Type a)
    {
        return Resources.FindObjectsOfTypeAll(a);
    }
    /// <summary>
    /// The result is a size in bytes.
    /// </summary>
    internal static int GetRuntimeMemorySize(UnityEngine.Object a)
    {
        return Profiler.GetRuntimeMemorySize(a);
    }
    internal static string ConcatAll(System.Object[] a)
    {
        return string.Concat(a);
    }
    internal static void Log(System.Object a)
    {
        UnityEngine.Debug.Log(a);
    }
    internal static System.Collections.Generic.Dictionary<string, PathologicalGames.PrefabPool> GetPrefabPools(PathologicalGames.SpawnPool a)
    {
        return a.prefabPools;
    }
    /// <summary>
    /// SpawnNew instantiates a new copy of the pool's prefab.
    /// </summary>
    internal static Transform SpawnNewFromPool(PathologicalGames.PrefabPool a)
    {
        return a.SpawnNew();
    }
    internal static void SetFieldName(sylefen.StartGame a, string b)
    {
        a.fieldName = b;
    }
}
