/*
 * Holds a tab's index and sprites, and when its button is clicked it reports that index to the
 * nearest TabManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class TabComponent : MonoBehaviour
{
    TabManager _tabManager;

    public int index;

    public Image targetImage;
    public Text targetText;
    public Sprite normalImage;
    public Sprite selectedImage;

    /// <summary>
    /// Looked up lazily on this object or its parents, then cached once found.
    /// </summary>
    public TabManager tabManager
    {
        get
        {
            if (_tabManager == null)
            {
                _tabManager = GetComponentInParent<TabManager>();
            }
            return _tabManager;
        }
    }

    public void SetSelected(bool selected)
    {
        
    }

    public void OnClickButton()
    {
        tabManager.OnClick(index, true);
    }
}
