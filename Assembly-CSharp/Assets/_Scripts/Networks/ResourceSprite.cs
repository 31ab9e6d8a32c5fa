/*
 * Builds animation data for a sprite sheet from a JSON description. The text comes from an asset
 * bundle entry named after the sprite or, for a few name prefixes, from a shared Resources text
 * asset, and it names a source texture. Each JSON action becomes an Action keyed by its trimmed
 * name, holding timed Shot frames cut from that texture and a Shadow shape. A second constructor
 * does the same parsing against text and a texture the caller already has. A failed load or parse
 * step logs a warning and returns, leaving the object with whatever it had filled so far, so
 * callers test for usable data with hasAction.
 */
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using UnityEngine;
using SimpleJSON;

public class ResourceSprite {
    /// <summary>
    /// Shadow size and placement for an action; every Action starts with scale 0.35 by 0.15 and
    /// offset (0, -3) until its JSON gives shadow_* values.
    /// </summary>
    public class Shadow
    {
        public float scaleX;
        public float scaleY;
        public float offsetX;
        public float offsetY;
        public Shadow(float scaleX, float scaleY, float offsetX = 0.0f, float offsetY = 0.0f)
        {
            this.scaleX = scaleX;
            this.scaleY = scaleY;
            this.offsetX = offsetX;
            this.offsetY = offsetY;
        }
    }
    /// <summary>
    /// One animation frame: rect keeps the frame's area as given in the JSON, measured down from
    /// the texture's top edge, while sprite was cut with that area flipped into Unity's bottom-up
    /// texture space.
    /// </summary>
    public class Shot
    {
        public Rect rect;
        public Sprite sprite;
        /// <summary>
        /// Seconds this frame is shown; the JSON holds milliseconds, which are divided by 1000 when
        /// parsed.
        /// </summary>
        public float delayTime = 0;
        // 读取的云坐标系
        public bool xFlip = false;
        public bool yFlip = false;
        // 调整后的坐标系(y轴向上)
        public float xOffset;
        public float yOffset;
        public Shot(Rect rect, Sprite sprite, float delayTime, bool xFlip=false, bool yFlip=false, float xOffset=0.0f, float yOffset=0.0f)
        {
            this.rect = rect;
            this.sprite = sprite;
            this.delayTime = delayTime;
            this.xFlip = xFlip;
            this.yFlip = yFlip;
            this.xOffset = xOffset;
            this.yOffset = yOffset;
        }
    }
    public class Action
    {
        public string name;
        /// <summary>
        /// Default frame time in seconds, used by any shot that has no time of its own.
        /// </summary>
        public float delayTime = 0;
        public List<Shot> shots = new List<Shot>();
        /// <summary>
        /// The field initializer gives each Action its own Shadow instance, so replacing one
        /// action's shadow leaves the others untouched.
        /// </summary>
        public Shadow shadow = new Shadow(0.35f, 0.15f, 0.0f, -3.0f);
    }
    public string sourceName;
    public Texture2D texture;
    /// <summary>
    /// Keyed by trimmed action name; Dictionary.Add throws on a repeated name, so action names
    /// within one JSON must be unique.
    /// </summary>
    public Dictionary<string, Action> actions = new Dictionary<string, Action>();

	public ResourceSprite(string name) {
        // try to load from asset bundle
        string text = Utility.LoadResource(string.Format("sprites/{0}", Path.GetFileNameWithoutExtension(name)), typeof(string), true) as string;
        // try to load from resources
        if (Utility.IsNullOrEmpty(text))
        {
            // Only these prefixes have a fallback, and the asset loaded is named by the prefix, so
            // every answer_reward* sprite shares the answer_result text. Any other name returns
            // here with no texture and no actions.
            string prefix;
            if (name.StartsWith("answer_result") || name.StartsWith("answer_reward"))
            {
                prefix = "answer_result";
            }
            else if (name.StartsWith("victory_result") || name.StartsWith("ftue_"))
            {
                prefix = "victory_result";
            }
            else if (name.StartsWith("fm_exp_result"))
            {
                prefix = "fm_exp_result";
            }
            else
            {
                return;
            }
            TextAsset ta = Resources.Load(string.Format("sprites/{0}", prefix), typeof(TextAsset)) as TextAsset;
            if (ta == null || Utility.IsNullOrEmpty(ta.text)) {
                Utility.LogWarning("load resource sprite fail: " + name);
                return;
            }
            text = ta.text;
        }
        JSONNode node = JSON.Parse(text);
        if(node == null)
        {
            Utility.LogWarning(name + ": load resource sprite fail");
            return;
        }
        // 1
        sourceName = node["source"].Value;
        // The texture is looked up in the same sprites/ folder by the source value's file name
        // without extension.
        texture = Utility.LoadResource(string.Format("sprites/{0}", Path.GetFileNameWithoutExtension(sourceName)), typeof(Texture2D), true) as Texture2D;
        if(texture == null) {
            Utility.LogWarning(string.Format("{0} has no texture({1})", name, sourceName));
            return;
        }
        // Point filtering keeps the pixel frames unblurred when scaled.
        texture.filterMode = FilterMode.Point;
        // 2
        JSONArray actions = node["actions"] as JSONArray;
        if(actions == null)
        {
            Utility.LogWarning("no actions");
            return;
        }
        for (int i = 0; i < actions.Count; ++i)
        {
            var action = actions[i];
            // time is parsed as an integer millisecond count, so "120" becomes 0.12 s; a
            // non-integer string makes int.Parse throw.
            var t = new Action()
            {
                delayTime = int.Parse(action["time"].Value) / 1000.0f,
                name = action["action"].Value.Trim(),
            };
            // shadow
            if (action["shadow_scaleX"] != null)
            {
                // The presence of shadow_scaleX alone selects the override, so the other three
                // shadow keys are expected alongside it; InvariantCulture keeps '.' as the decimal
                // separator whatever the device locale.
                t.shadow = new Shadow(
                    float.Parse(action["shadow_scaleX"].Value, CultureInfo.InvariantCulture),
                    float.Parse(action["shadow_scaleY"].Value, CultureInfo.InvariantCulture),
                    float.Parse(action["shadow_offsetX"].Value, CultureInfo.InvariantCulture),
                    float.Parse(action["shadow_offsetY"].Value, CultureInfo.InvariantCulture));
            }
            // shots
            JSONArray shots = action["shots"] as JSONArray;
            // Every action is expected to carry a shots array.
            for (int j = 0; j < shots.Count; ++j)
            {
                var shot = shots[j];

                float x = shot["x"].AsFloat;
                float y = shot["y"].AsFloat;
                float width = shot["width"].AsFloat;
                float height = shot["height"].AsFloat;

                float delayTime = t.delayTime;
                bool xFlip = false;
                bool yFlip = false;
                float xOffset = 0.0f;
                float yOffset = 0.0f;

                // A shot's own time also unlocks its flip and offset values; a shot without time
                // inherits the action delay and gets no flip or offset, even if those keys are
                // present.
                if (shot["time"] != null)
                {
                    delayTime = int.Parse(shot["time"].Value) / 1000.0f;
                    xFlip = shot["xFlip"].AsBool;
                    yFlip = shot["yFlip"].AsBool;
                    xOffset = shot["xOffset"].AsFloat;
                    yOffset = shot["yOffset"].AsFloat;
                }

                // JSON y counts down from the texture's top and Unity's counts up from the bottom,
                // so the rect's bottom is texture.height - (y + height): for a 256-pixel-high
                // texture, y 10 and height 32 give 214. The pivot is the frame centre and one
                // pixel is one world unit.
                Sprite sprite = Sprite.Create(texture, new Rect(x, texture.height - (y+height), width, height), new Vector2(0.5f, 0.5f), 1.0f, 0, SpriteMeshType.FullRect);

                Shot s = new Shot(new Rect(x, y, width, height), 
                    sprite, delayTime, 
                    xFlip, yFlip, xOffset, yOffset);

                t.shots.Add(s);
            }

            this.actions.Add(t.name, t);
        }
	}

    // for char
    public ResourceSprite(string text, Texture2D texture)
    {
        // Same parsing as the name-based constructor but against caller-supplied text and texture:
        // sourceName stays null, the texture's filter mode is left as it is, and text is expected
        // to parse to a JSON object.
        JSONNode node = JSON.Parse(text);
        // 2
        JSONArray actions = node["actions"] as JSONArray;
        if (actions == null)
        {
            Utility.LogWarning("no actions");
            return;
        }
        for (int i = 0; i < actions.Count; ++i)
        {
            var action = actions[i];
            var t = new Action()
            {
                delayTime = int.Parse(action["time"].Value) / 1000.0f,
                name = action["action"].Value.Trim(),
            };
            if (action["shadow_scaleX"] != null)
            {
                t.shadow = new Shadow(
                    float.Parse(action["shadow_scaleX"].Value, CultureInfo.InvariantCulture),
                    float.Parse(action["shadow_scaleY"].Value, CultureInfo.InvariantCulture),
                    float.Parse(action["shadow_offsetX"].Value, CultureInfo.InvariantCulture),
                    float.Parse(action["shadow_offsetY"].Value, CultureInfo.InvariantCulture));
            }
            // shots
            JSONArray shots = action["shots"] as JSONArray;
            for (int j = 0; j < shots.Count; ++j)
            {
                var shot = shots[j];

                float x = shot["x"].AsFloat;
                float y = shot["y"].AsFloat;
                float width = shot["width"].AsFloat;
                float height = shot["height"].AsFloat;

                float delayTime = t.delayTime;
                bool xFlip = false;
                bool yFlip = false;
                float xOffset = 0.0f;
                float yOffset = 0.0f;

                if (shot["time"] != null)
                {
                    delayTime = int.Parse(shot["time"].Value) / 1000.0f;
                    xFlip = shot["xFlip"].AsBool;
                    yFlip = shot["yFlip"].AsBool;
                    xOffset = shot["xOffset"].AsFloat;
                    yOffset = shot["yOffset"].AsFloat;
                }

                // Same top-down to bottom-up flip as in the name-based constructor.
                Sprite sprite = Sprite.Create(texture, new Rect(x, texture.height - (y + height), width, height), new Vector2(0.5f, 0.5f), 1.0f, 0, SpriteMeshType.FullRect);

                Shot s = new Shot(new Rect(x, y, width, height),
                    sprite, delayTime,
                    xFlip, yFlip, xOffset, yOffset);

                t.shots.Add(s);
            }

            this.actions.Add(t.name, t);
        }
    }

    public bool hasAction(string name)
    {
        // Null or empty names return false without a lookup; otherwise the answer is plain key
        // membership, which is false for every name when loading stopped early.
        if (Utility.IsNullOrEmpty(name))
        {
            return false;
        }
        Action action;
        return actions.TryGetValue(name, out action);
    }
}
