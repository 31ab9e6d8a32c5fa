/*
 * Holds one unit type's settings read from an XML config node: combat stats, sprite or prefab
 * choice, collider size, movement, shadow, attack and a set of stage-group flags. LoadFrom is the
 * only way to build one, since the constructor is private; it reads each child element through
 * Utility helpers and maps a direction word to a vector. The ResourceSprite is built from
 * spriteName only when sprite is first read, and is then cached.
 */
using UnityEngine;
using System.Xml;

public class ResourceUnit : ResourceBase
{
    public int hp;
    public int mp;
    public string spriteName;
    public string prefabName;
    public bool isPrefab;
    /// <summary>
    /// Backing cache for sprite; stays null until the first read.
    /// </summary>
    public ResourceSprite _sprite = null;
    // ignore the update of game logic
    public bool ignoreUpdate = false;
    public bool isItemUnit = false;
    public float colliderWidth;
    public float colliderHeight;
    public float scale;
    public int exp;
    public float wingOffsetStopY;
    public float wingOffsetMovingY;
    public bool isAutoMove = false;
    public Vector2 autoMoveDir = Vector2.zero;
    public float speedTerm = 0;
    public int maxSpeed = 0;
    public bool isDF1Unit = false;
    public bool isDF2EP1NormUnit = false;
    public bool isDF2EP1HardUnit = false;
    public bool isDF2EP2NormUnit = false;
    public bool isDF2EP2HardUnit = false;
    public bool isDF2EP3NormUnit = false;
    public bool isDF2EP3HardUnit = false;
    public bool isDF2EX1NormUnit = false;
    public bool isDF2EX1HardUnit = false;
    public bool isBoss = false;
    public string bossPhoto;
    public bool disableShadow;
    public bool isNoAttack;
    public bool attackable;
    public float zOffset;
    public int clientAI;
    public bool useUnitEffect;

    /// <summary>
    /// Builds the ResourceSprite on first read and keeps it even if its loading stopped early and
    /// it holds no actions, so later reads never retry.
    /// </summary>
    public ResourceSprite sprite
    {
        get
        {
            if (_sprite != null)
            {
                return _sprite;
            }
            _sprite = new ResourceSprite(spriteName);
            return _sprite;
        }
    }

    public bool isDFUnit
    {
        get
        {
            // True if any DF1 flag or any DF2 EP1 to EP3 flag, normal or hard, is set; the two EX1
            // flags are not part of this check.
            return isDF1Unit || isDF2EP1NormUnit || isDF2EP1HardUnit || isDF2EP2NormUnit || isDF2EP2HardUnit || isDF2EP3NormUnit || isDF2EP3HardUnit;
        }
    }

    private ResourceUnit(int id) : base(id)
    {
    }

    public static bool IsTinyFish(int id)
    {
        // Inclusive at both ends, so 24 ids count, 912 and 935 among them.
        return 912 <= id && id <= 935;
    }

    public static ResourceUnit LoadFrom(XmlNode n)
    {
        // The id attribute must exist and hold an integer, otherwise this line throws.
        ResourceUnit unit = new ResourceUnit(int.Parse(n.Attributes["id"].InnerText));
        unit.name = LocalizerUtility.Localized(Utility.GetChildText(n, "name"));
        // hp and mp fall back to -1 when their elements are missing, as clientAI does further
        // down.
        unit.hp = Utility.GetChildInt(n, "hp", -1);
        unit.mp = Utility.GetChildInt(n, "mp", -1);
        unit.spriteName = Utility.GetChildText(n, "sprite");
        unit.colliderWidth = Utility.GetChildFloat(n, "colliderWidth", 30);
        unit.colliderHeight = Utility.GetChildFloat(n, "colliderHeight", 30);
        unit.scale = Utility.GetChildFloat(n, "scale", 1.0f);
        unit.exp = Utility.GetChildInt(n, "exp");
        unit.wingOffsetStopY = Utility.GetChildFloat(n, "wingOffsetStopY");
        unit.wingOffsetMovingY = Utility.GetChildFloat(n, "wingOffsetMovingY");
        // isPrefab is derived rather than read: it ends true only when a non-empty prefab element
        // is present.
        unit.isPrefab = true;
        unit.prefabName = Utility.GetChildText(n, "prefab");
        if (Utility.IsNullOrEmpty(unit.prefabName))
        {
            unit.isPrefab = false;
        }

        unit.ignoreUpdate = Utility.GetChildBoolean(n, "ignoreUpdate");
        unit.isItemUnit = Utility.GetChildBoolean(n, "isItemUnit");

        unit.isAutoMove = Utility.GetChildBoolean(n, "isAutoMove");
        unit.autoMoveDir = Vector2.zero;
        string direction = Utility.GetChildText(n, "autoMoveDirection");

        // Only the exact lowercase words up, down, left or right set a direction; any other text,
        // or none, leaves autoMoveDir at zero.
        if (direction == "up")
        {
            unit.autoMoveDir = Vector2.up;
        }
        else if (direction == "down")
        {
            unit.autoMoveDir = Vector2.down;
        }
        else if (direction == "left")
        {
            unit.autoMoveDir = Vector2.left;
        }
        else if (direction == "right")
        {
            unit.autoMoveDir = Vector2.right;
        }
        unit.speedTerm = Utility.GetChildFloat(n, "speedTerm");
        unit.maxSpeed = Utility.GetChildInt(n, "maxSpeed");

        unit.isDF1Unit = Utility.GetChildBoolean(n, "isDF1Unit");
        unit.isDF2EP1NormUnit = Utility.GetChildBoolean(n, "isDF2EP1NormUnit");
        unit.isDF2EP1HardUnit = Utility.GetChildBoolean(n, "isDF2EP1HardUnit");
        unit.isDF2EP2NormUnit = Utility.GetChildBoolean(n, "isDF2EP2NormUnit");
        unit.isDF2EP2HardUnit = Utility.GetChildBoolean(n, "isDF2EP2HardUnit");
        unit.isDF2EP3HardUnit = Utility.GetChildBoolean(n, "isDF2EP3HardUnit");

        unit.isDF2EX1NormUnit = Utility.GetChildBoolean(n, "isDF2EX1NormUnit");
        unit.isDF2EX1HardUnit = Utility.GetChildBoolean(n, "isDF2EX1HardUnit");
        unit.isBoss = Utility.GetChildBoolean(n, "isBoss");
        unit.bossPhoto = Utility.GetChildText(n, "bossPhoto");

        unit.isDF2EP3NormUnit = Utility.GetChildBoolean(n, "isDF2EP3NormUnit");
        unit.disableShadow = Utility.GetChildBoolean(n, "disableShadow");

        // useUnitEffect and attackable default to true when absent, unlike the other flags read
        // here.
        unit.useUnitEffect = Utility.GetChildBoolean(n, "useUnitEffect", true);
        unit.isNoAttack = Utility.GetChildBoolean(n, "isNoAttack");
        unit.attackable = Utility.GetChildBoolean(n, "attackable", true);

        unit.zOffset = Utility.GetChildFloat(n, "zOffset");
        unit.clientAI = Utility.GetChildInt(n, "ai", -1);

        return unit;
    }
}
