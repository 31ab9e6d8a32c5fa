using UnityEngine;
using System.Collections.Generic;
using Sylefen.Extensions;

//Grids layout with horizontal flow
public class FreeWidthGridLayout : CachedRectTransform
{
    public float xPadding;//horisontal padding
    public float yPadding;//vertical padding

    #region private
    /// <summary>
    /// Dirty flag: layout waits for the next Update, so several adds or removes in one frame cost a
    /// single RefreshAll.
    /// </summary>
    private bool _update;
    private bool _init;//true=Awake is triggered. Component initialized
    private float _lineWidth;
    private List<RectTransform> _children = new List<RectTransform>();
    #endregion

    void Awake()
    {
        var parentRt = GetComponent<RectTransform>();

        if (parentRt != null)
        {
            _init = true;
            // Line width is read only once here; later resizing of this rect does not change where
            // items wrap.
            _lineWidth = parentRt.rect.width;
        }
    }

    void Update()
    {
        if (_update)
            RefreshAll();
    }

    //check is item fit line length
    private bool IsItemFit(RectTransform item)
    {
        return item.rect.width * item.localScale.x <= _lineWidth;
    }

    public void Add(RectTransform item)
    {
        // Calls before Awake are dropped without a warning.
        if (!_init)
            return;

        if (!IsItemFit(item))
        {
            Utility.LogWarning("Error! Container size < Item Size. Please increase line width");
            return;
        }

        //Set this as parent
        item.SetParent(this.transform);

        //Attach to grid
        AddAlreadyAddedToChild(item);
    }

    /// <summary>
    /// If All children already has parent, you can notify grid about them
    /// Use this function carefully! Use 'Add' in 80% cases
    /// </summary>
    public void AddAlreadyAddedToChild(RectTransform itemAlreadyChild)
    {
        // A top-left pivot makes the position set in RefreshAll the item's top-left corner, with y
        // going negative for each new line.
        itemAlreadyChild.anchorMin = new Vector2(0, 1);
        itemAlreadyChild.anchorMax = new Vector2(0, 1);
        itemAlreadyChild.pivot = new Vector2(0, 1);

        // Scale is forced to one so the rect width used for wrapping equals the drawn width.
        itemAlreadyChild.localScale = Vector2.one;

        // There is no duplicate check; adding the same item twice lists it twice.
        _children.Add(itemAlreadyChild);

        _update = true;
    }

    public T AddFromPrefab<T>(GameObject prefab) where T : Component
    {
        if (!_init)
            return null;

        var itemRt = prefab.GetComponent<RectTransform>();

        if (itemRt == null)
            return null;

        if (!IsItemFit(itemRt))
        {
            Utility.LogWarning("Error! Container size < Item Size. Please increase line width");
            return null;
        }

        var item = this.AddFromPrefab<T>(itemRt);
        return item;
    }

    public T AddFromPrefab<T>(RectTransform prefab) where T : Component
    {
        if (!_init)
            return null;

        if (!IsItemFit(prefab))
        {
            Utility.LogWarning("Error! Prefab size > line width. Please increase line width");
            return null;
        }

        var item = GameObject.Instantiate<RectTransform>(prefab);
        item.gameObject.SetActive(true);

        //Set this as parent
        item.SetParent(this.rectTransform);

        //Attach to grid
        AddAlreadyAddedToChild(item);

        //Return component
        return item.GetComponent<T>();
    }

    public void Remove(RectTransform item, bool destroy = true)
    {
        if (!_init)
            return;

        // An item not in the list is still destroyed when destroy is true.
        _children.Remove(item);

        if (destroy && item != null)
            GameObject.Destroy(item.gameObject);

        _update = true;
    }

    public void Remove(int index, bool destroy = true)
    {
        if (!_init)
            return;

        // An index outside the list throws ArgumentOutOfRangeException.
        var item = _children[index];

        _children.RemoveAt(index);
        if (destroy && item != null)
            GameObject.Destroy(item.gameObject);

        _update = true;
    }

    //delete ALL children items
    public void Clear()
    {
        if (!_init)
            return;

        Utility.ReverseIterator(_children, (rt) => {
            GameObject.Destroy(rt.gameObject);
            return true;
        });

        _children.Clear();
    }

    public void RefreshAll()
    {
        // Cleared before the init check, so a refresh that fails before Awake is not retried every
        // frame.
        _update = false;

        if (!_init)
        {
            Utility.LogWarning("Error! You cant call RefreshAll to FreeWidthGridLayout before Awake. It Will Fail. Try Start instead");
            return;
        }

        //reset position
        Vector2 pos = new Vector2(0, 0);

        //set size
        Vector2 size = new Vector2(_lineWidth, 0);

        //positioning
        for (int i = 0; i < _children.Count; i++)
        {
            var item = _children[i];

            // A skipped item keeps its old position but still counts as the previous item for the
            // next one.
            if (!IsItemFit(item))
            {
                Utility.LogWarning("Error! Container size < Item Size. Please increase line width");
                continue;
            }

            //is this option valid?:
            if (i != 0)
            {
                //get prev -> we will make new option after them
                var prevItem = _children[i - 1];

                //get item heigh to calculate new line height if needed
                var prevItemRect = prevItem.rect;

                //set new line if width is out
                if (pos.x + item.rect.width > _lineWidth)
                {
                    //do extend
                    var yPadding = this.yPadding + prevItemRect.height;
                    pos = new Vector2(0, pos.y - yPadding);

                    //extend container. only adding
                    size = size + new Vector2(0, yPadding);
                }
            }

            item.localPosition = pos;
            pos = pos + new Vector2(this.xPadding + item.rect.width, 0);
        }

        //Get last:
        if (_children.Count > 0)
        {
            var lastItem = _children[_children.Count - 1];
            var lastRect = lastItem.rect;

            //add height of the last line
            size = size + new Vector2(0, lastRect.height + this.yPadding);
        }

        rectTransform.sizeDelta = size;
    }
}
