/*
 * Virtualizes a scrolling list so that only rows whose index falls in the visible window exist as
 * active cells. Rows that leave the window are deactivated and pooled by their type for reuse.
 * Initialize stores the binding callback, prefab selector and click handler, then calls Reload,
 * which drops all cells. Each scroll event recomputes the window from the content offset, and
 * Refresh recycles, reuses or instantiates cells so the live cells cover that window in index
 * order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class ReusableScrollRect : CachedRectTransform {

    /// <summary>
    /// Returns the prefab for row i; its type field picks the pool that a reused cell is drawn
    /// from.
    /// </summary>
    public delegate ReusableComponent PrefabSelector(int i);

    /// <summary>
    /// Fixed extent of every row along the scroll axis. Row i sits at i times this value, and it is
    /// also a divisor, so it must not be zero.
    /// </summary>
    public int rowHeight = 1;
    public bool vertical = true;

    RectTransform _contentView;
    ScrollRect _scrollRect;
    Mask _mask;

    bool _isViewInit = false;

    int _count;

    List<ReusableComponent> _cells = new List<ReusableComponent>();
    Dictionary<Type, List<ReusableComponent>> _recycleCells = new Dictionary<Type, List<ReusableComponent>>();

    Action<int, ReusableComponent> _delegate;
    Action<int> _onClick;
    PrefabSelector _prefabSelector;

    /// <summary>
    /// Current window, half-open [_start, _end), with _cells holding one cell per index in
    /// ascending order. An _end of -1 marks an empty window.
    /// </summary>
    int _start = 0;
    int _end = -1;
    Vector2 _size;

    public Scrollbar scrollBar;

    public void Awake()
    {
        InitView();
    }

    void InitView()
    {
        if (_isViewInit)
        {
            return;
        }

        _isViewInit = true;

        InitComponents();

        _contentView.SetParent(transform, false);

        // Vertical lists stretch the content across the top edge and horizontal ones down the left
        // edge, so only the scroll-axis length is set later through sizeDelta.
        if (vertical)
        {
            _contentView.anchorMin = new Vector2(0, 1);
            _contentView.anchorMax = new Vector2(1, 1);
        }
        else
        {
            _contentView.anchorMin = new Vector2(0, 0);
            _contentView.anchorMax = new Vector2(0, 1);
        }
        _contentView.pivot = new Vector2(0.5f, 1);
        _contentView.offsetMin = Vector3.zero;
        _contentView.offsetMax = Vector3.zero;
        _contentView.pivot = new Vector2(0, 1);
        _contentView.anchoredPosition = Vector3.zero;

        _scrollRect.content = _contentView;
        _scrollRect.horizontal = !vertical;
        _scrollRect.vertical = vertical;

        if (scrollBar != null)
        {
            if (vertical)
            {
                _scrollRect.verticalScrollbar = scrollBar;
            }
            else
            {
                _scrollRect.horizontalScrollbar = scrollBar;
            }
        }
        _scrollRect.onValueChanged.AddListener((Vector2 pos) =>
        {
            OnScrollUpdated();
        });
        _mask.showMaskGraphic = true;
    }

    void InitComponents()
    {
        if (_contentView == null)
        {
            _contentView = new GameObject("Content").AddComponent<RectTransform>();
        }
        if (_scrollRect == null)
        {
            _scrollRect = GetComponent<ScrollRect>();
            if (_scrollRect == null)
            {
                _scrollRect = gameObject.AddComponent<ScrollRect>();
            }
        }
        if (_mask == null)
        {
            _mask = GetComponent<Mask>();
            if (_mask == null)
            {
                // A Mask needs a Graphic on the same object, so an Image is added first when none
                // exists.
                if (gameObject.GetComponent<Image>() == null)
                {
                    gameObject.AddComponent<Image>();
                }
                _mask = gameObject.AddComponent<Mask>();
            }
        }
    }

    public void ScrollsToTop()
    {
        if (!_isViewInit)
        {
            return;
        }
        _contentView.anchoredPosition = Vector2.zero;
    }

    public void Initialize(int count, Action<int, ReusableComponent> delegate_, PrefabSelector prefabSelector, Action<int> onClick = null)
    {
        if (!_isViewInit)
        {
            InitView();
        }

        _delegate = delegate_;
        _onClick = onClick;
        _prefabSelector = prefabSelector;
        Reload(count);
    }

    /// <summary>
    /// Every live cell goes to the pool and _end returns to -1, so the next Refresh treats each
    /// visible index as new and rebinds it through the delegate.
    /// </summary>
    public void Reload(int count)
    {
        _count = count;
        _start = 0;
        _end = -1;

        for (int i = 0; i < _cells.Count; i++)
        {
            var cell = _cells[i];
            AddToRecycle(cell);
        }
        _cells.Clear();

        _size = rectTransform.rect.size;
        OnScrollUpdated();
    }

    void AddToRecycle(ReusableComponent cell)
    {
        Utility.SetActive(cell, false);
        if (!_recycleCells.ContainsKey(cell.type))
        {
            _recycleCells.Add(cell.type, new List<ReusableComponent>());
        }
        _recycleCells[cell.type].Add(cell);
    }

    /// <summary>
    /// Takes the oldest pooled cell whose type matches the prefab. It returns null when that pool
    /// is missing or empty, which makes Refresh instantiate a new cell.
    /// </summary>
    ReusableComponent GetRecycle(ReusableComponent prefab)
    {
        if (!_recycleCells.ContainsKey(prefab.type))
        {
            return null;
        }
        var pooling = _recycleCells[prefab.type];
        if (pooling == null)
        {
            _recycleCells[prefab.type] = new List<ReusableComponent>();
            return null;
        }
        ReusableComponent cell = null;
        if (pooling.Count > 0)
        {
            cell = pooling[0];
            pooling.RemoveAt(0);
        }

        return cell;
    }

    void OnScrollUpdated()
    {
        int start, end;
        if (vertical)
        {
            start = Math.Max(0, (int)(_contentView.anchoredPosition.y / rowHeight));
            // Example: rowHeight 100, offset 250 and viewport height 400 give start 2 and end 650
            // / 100 + 1 = 7, capped at _count. The extra row covers a partly shown last row.
            end = Math.Min((int)(_contentView.anchoredPosition.y + _size.y) / rowHeight + 1, _count);
        }
        else
        {
            // Scrolling right moves the content left, so the negated x offset is the scrolled
            // distance.
            start = Math.Max(0, (int)((-_contentView.anchoredPosition.x / rowHeight)));
            end = Math.Min((int)(-_contentView.anchoredPosition.x + _size.x) / rowHeight + 1, _count);
        }
        Refresh(start, end);
    }

    void Refresh(int newStart, int newEnd)
    {
        int j;
        int index = 0;

        // 範囲外になったセルを回収
        for (int i = _start; i < _end; i++)
        {
            // index runs from 0 alongside i, so _cells[index] is the cell for row i as long as
            // _cells matches the old window one to one.
            if (i < newStart || i >= newEnd)
            {
                var cell = _cells[index];
                AddToRecycle(cell);
            }
            index++;
        }

        // 回収したセルを除去
        for (j = _cells.Count - 1; j >= 0; j--)
        {
            // Recycled cells were deactivated above, so inactive cells are removed here, walking
            // from the back to keep the remaining positions valid.
            if (!_cells[j].cachedGameObject.activeSelf)
            {
                _cells.RemoveAt(j);
            }
        }

        _contentView.sizeDelta = vertical ? new Vector2(0, _count * rowHeight) : new Vector2(_count * rowHeight, 0);

        index = 0;

        // ポジションを指定してセルを追加
        for (int i = newStart; i < newEnd; i++)
        {
            if (i < _start || i >= _end)
            {
                var prefab = _prefabSelector(i);
                var cell = GetRecycle(prefab);

                // 再利用可能ならば使う
                if (cell == null)
                {
                    // 最初は初期化する
                    cell = GameObject.Instantiate(prefab);
                    cell.transform.SetParent(_contentView.transform, false);
                }

                if (_delegate != null)
                {
                    _delegate(i, cell);
                }

                // ポジションを変える
                cell.rectTransform.anchoredPosition = vertical ? new Vector2(0, -i * rowHeight) : new Vector2(i * rowHeight, 0);

                // Rows before the old window are inserted at the front in ascending order and
                // later rows are appended, so _cells stays sorted. Example: going from [2,7) to
                // [1,6) recycles row 6 and inserts row 1 at position 0.
                if (i < _start)
                {
                    _cells.Insert(index++, cell);
                }
                else
                {
                    _cells.Add(cell);
                }

                Button button = cell.button;
                if (button)
                {
                    // A reused cell still carries the listener from its previous row, so it is
                    // cleared before the new index is bound.
                    button.onClick.RemoveAllListeners();

                    // The copy gives each lambda its own row index instead of the shared loop
                    // variable.
                    int i1 = i;

                    if (_onClick != null)
                    {
                        button.onClick.AddListener(() =>
                        {
                            if (_onClick != null)
                            {
                                _onClick(i1);
                            }
                        });
                    }
                }

                Utility.SetActive(cell, true);
            }
        }
        _start = newStart;
        _end = newEnd;
    }
}
