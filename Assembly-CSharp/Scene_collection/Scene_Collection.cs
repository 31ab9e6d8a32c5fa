/*
 * Builds a scrolling list of collections with an extra leading entry of id -1, covers each cell
 * with blinder sprites for skins the player does not own, and highlights whichever cell the
 * centering helper lands on after a drag. Tapping the centered cell opens either a one-time
 * completion animation or the info panel. The choice depends on a per-player, per-collection
 * status stored in PlayerPrefs. The static methods keep that status in step with skin ownership,
 * and DoesLobbyNoticeOn reports whether any completed collection still has its animation unplayed.
 * A random, non-repeating description is typed into the label at start and again when the tutorial
 * ends.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Scene_Collection : Scene_Base
{
    [SerializeField]
    private UILabel         _description;
    [SerializeField]
    private UIDraggablePanel2    _scrollView;
    [SerializeField]
    private UICenterOnChild _centeredScrollView;
    [SerializeField]
    private Panel_CollectionInfo _infoPanel;
    [SerializeField]
    private Panel_GetCollectionAnimation _animationPanel;
    [SerializeField]
    private GameObject _panelBottom;

    private CollectionCell          _currCell;
    /// <summary>
    /// Index of the description shown last; starting at -1 means the first pick in ChangeMainDesc
    /// is never rejected.
    /// </summary>
    private int                     _lastDesc = -1;

    public override void Awake()
    {
        // Before the initial scene load, this instance reloads the scene by name and skips
        // base.Awake and the rest of its setup.
        if (GameManager.Get().isSceneInitLoaded == false)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Scene_Collection");
            return;
        }

        base.Awake();

        AndroidManager.ShowBannerAd(false);
        if (GameManager.Get().showSnow)
            ShowSnowParticle();
    }
    
    private void Start()
    {
        base.Start();

        InitScrollView();

        // The list is shifted 200 units before recentering; the cell the helper then centers is
        // highlighted and becomes the one ShowInfo accepts taps from.
        _scrollView.MoveRelative(new Vector3(-200, 0, 0));

        _centeredScrollView.Recenter();
        _currCell = _centeredScrollView.centeredObject.GetComponent<CollectionCell>();
        _currCell.frame.spriteName = "Collection_01";

        ChangeMainDesc();

        // The bottom panel stays hidden during the tutorial; handleEvent turns it back on when
        // TUTORIAL_FINISHED arrives.
        if (TutorialManager.Get().HaveToShowTutorial(this))
        {
            _panelBottom.SetActive(false);
            TutorialManager.Get().ShowTutorial(this);
        }
    }

    void InitScrollView()
    {
        InitFinishCallback();

        List<ResourceCollection> lst = new List<ResourceCollection>(ResourceManager.get().collections.Values);
        // The placeholder with id -1 sits at index 0 of the list the scroll callback indexes into.
        // Its cell is still initialized, but it gets no image, title or blinders when no
        // collection matches its id.
        ResourceCollection last = new ResourceCollection(-1);
        lst.Insert(0, last);

        _scrollView.RemoveAll();

        Utility.SetActive(_scrollView, true);
        _scrollView.Init(lst.Count, (UIListItem listItem, int index) =>
        {
            ResourceCollection data = lst[index];

            CollectionCell item = listItem.Target.GetComponent<CollectionCell>();
            item.Init(this, data.id, _scrollView);

            ResourceCollection collection = ResourceManager.get().GetCollectionById(data.id);
            if (collection == null)
                return;

            UITexture cMark = item.completeMark;
            UI2DSprite image = item.originImage;
            GameObject sprites = item.sprites;
            UISprite frame = item.frame;
            UILabel title = item.title;
            List<UISprite> blinders = item.blinders;

            // The visuals come from the list entry data, while the looked-up collection only
            // serves as the null check.
            image.sprite2D = GetSprite(data.spriteName);
            image.MakePixelPerfect();
            frame.spriteName = "Collection_02";
            title.text = data.name;

            List<ResourceCollection.Skin> skins = data.skins;

            int ownedCount = 0;
            // Owned skins are only counted. Each missing skin gets one blinder at depth 2 from
            // this collection's atlas, which is loaded again for every missing skin. Example: with
            // 3 skins and 1 owned, ownedCount is 1, 2 blinders are added and the complete mark is
            // hidden.
            for (int i = 0; i < skins.Count; i++)
            {
                if (GameManager.Get().myPlayer.hasInfiniteItem(skins[i].itemID, true) == true)
                {
                    ownedCount++;
                    continue;
                }

                string blinderName = skins[i].blinderSpriteName;
                UISprite blinder = NGUITools.AddChild<UISprite>(sprites);

                GameObject atlasObject = Utility.LoadResource($"UI/Collection/CollectionAtlases/{data.id}Atlas", typeof(GameObject), true) as GameObject;
                blinder.atlas = atlasObject.GetComponent<UIAtlas>();
                blinder.spriteName = blinderName;
                blinder.depth = 2;
                blinder.SetDimensions(1024, 600);

                blinders.Add(blinder);
            }

            // An empty skins list gives 0 == 0, so the complete mark shows.
            if (ownedCount == skins.Count)
                Utility.SetActive(cMark, true);
            else
                Utility.SetActive(cMark, false);
        }, false);
    }

    void InitFinishCallback()
    {
        _scrollView.onDragFinished = () =>
        {
            _centeredScrollView.Recenter();
            _currCell = _centeredScrollView.centeredObject.GetComponent<CollectionCell>();

            // A cell with collectionID 0 is not left centered. The list is moved 400 units one way
            // or the other depending on whether the cell is named Item_0, then it is recentered.
            if (_currCell.collectionID == 0)
            {
                if (_currCell.name == "Item_0")
                    _scrollView.MoveRelative(new Vector3(400, 0, 0));
                else
                    _scrollView.MoveRelative(new Vector3(-400, 0, 0));

                _centeredScrollView.Recenter();
                _currCell = _centeredScrollView.centeredObject.GetComponent<CollectionCell>();
            }

            // Every cell is reset to the normal frame first, so only the current cell keeps the
            // highlight.
            CollectionCell[] cells = _scrollView.GetComponentsInChildren<CollectionCell>();
            for (int i = 0; i < cells.Length; i++)
                cells[i].frame.spriteName = "Collection_02";

            _currCell.frame.spriteName = "Collection_01";
        };
    }

    public void ShowInfo(int collectionId)
    {
        //같은 셀 눌렀을 때만 발동.
        if (collectionId != _currCell.collectionID)
            return;

        if (collectionId == -1)
            return;

        // CompleteNotPlay is changed to CompletePlayed before the animation starts, so later taps
        // on this collection open the info panel instead.
        if (IsNewComplete(collectionId))
        {
            string key = "Collection_Anim_" + GameManager.Get().myPlayer.id + "_" + collectionId;
            PlayerPrefs.SetInt(key, (int)DirectionStatus.CompletePlayed);
            
            ShowAnimation(collectionId);
        }
        else
            ShowInfoPost(collectionId);
    }

    public void ShowInfoPost(int collectionId)
    {
        ResourceCollection collection = ResourceManager.get().GetCollectionById(collectionId);

        Utility.SetActive(_infoPanel, true);
        _infoPanel.Init(this, collection);
    }

    public void ShowAnimation(int collectionId)
    {
        ResourceCollection collection = ResourceManager.get().GetCollectionById(collectionId);

        Utility.SetActive(_animationPanel, true);
        _animationPanel.Init(this, collection);
    }

    public void ChangeMainDesc()
    {
        System.Random random = new System.Random();
        // random.Next() is never negative, so rand falls in 0..4 and selects one of
        // Msg_Collection_Desc0..4. It is redrawn until it differs from the previous pick.
        int rand = random.Next() % 5;
        while (_lastDesc == rand)
            rand = random.Next() % 5;


        _lastDesc = rand;
        UITypeTextUtility.TypeText(
            _description, 
            LocalizerUtility.Localized("Msg_Collection_Desc" + rand.ToString()),
            0.05f,
            null);
    }

    public void SkipTypeTextEffect()
    {
        UITypeTextUtility.SkipTypeText(_description);
    }

    /// <summary>
    /// Stored as ints under keys of the form Collection_Anim_&lt;playerId&gt;_&lt;collectionId&gt;.
    /// </summary>
    enum DirectionStatus
    {
        NotComplete = 0,
        CompleteNotPlay = 1,
        CompletePlayed = 2,
    }

    static private bool IsNewComplete(int collectionId)
    {
        string key = "Collection_Anim_" + GameManager.Get().myPlayer.id + "_" + collectionId;

        // A missing key reads as NotComplete, which returns false.
        if (PlayerPrefs.GetInt(key, (int)DirectionStatus.NotComplete) == (int)DirectionStatus.CompleteNotPlay)
            return true;

        return false;
    }

    /// <summary>
    /// The i-th entry of the collections dictionary is paired with id i+1. A collection that is not
    /// fully owned is reset to NotComplete. hasSavedStatus turns true once any key seen so far in
    /// the loop exists. On a first run with no keys, a completed collection is stored as
    /// CompletePlayed, so no notice appears. Later, an existing NotComplete key whose skins are now
    /// all owned is promoted to CompleteNotPlay.
    /// </summary>
    private static void UpdateCompleteStatus()
    {
        MyPlayer player = GameManager.Get().myPlayer;

        bool hasSavedStatus = false;

        List<ResourceCollection> collections = new List<ResourceCollection>(ResourceManager.get().collections.Values);

        for (int i = 0; i < collections.Count; i++)
        {
            string key = "Collection_Anim_" + player.id + "_" + (i + 1);

            List<ResourceCollection.Skin> skins = collections[i].skins;
            bool skinCompletlete = true;

            for (int j = 0; j < skins.Count; j++)
            {
                if (player.hasInfiniteItem(skins[j].itemID, true) == false)
                {
                    skinCompletlete = false;
                    break;
                }
            }

            if (PlayerPrefs.HasKey(key))
                hasSavedStatus = true;

            if (skinCompletlete == false)
            {
                PlayerPrefs.SetInt(key, (int)DirectionStatus.NotComplete);
                continue;
            }

            if (PlayerPrefs.HasKey(key) == false)
                PlayerPrefs.SetInt(key, hasSavedStatus ? (int)DirectionStatus.CompleteNotPlay : (int)DirectionStatus.CompletePlayed);

            if (PlayerPrefs.GetInt(key) == (int)DirectionStatus.NotComplete)
                PlayerPrefs.SetInt(key, (int)DirectionStatus.CompleteNotPlay);
        }
    }

    static public bool DoesLobbyNoticeOn()
    {
        UpdateCompleteStatus();
        // Ids 1..Count are scanned, the same numbering UpdateCompleteStatus just wrote.
        for (int i = 0; i < ResourceManager.get().collections.Count; i++)
        {
            string key = "Collection_Anim_" + GameManager.Get().myPlayer.id + "_" + (i + 1);
            if (PlayerPrefs.GetInt(key, (int)DirectionStatus.NotComplete) == (int)DirectionStatus.CompleteNotPlay)
                return true;
        }
        return false;
    }

    public override void OnBack()
    {
        // On high-end devices "Collection" is queued for unloading. When OnBackBase returns false,
        // the lobby is loaded.
        if (GameManager.Get().HighEnd == true)
        {
            needToUnload.Add("Collection");
        }
        if (OnBackBase() == false)
            AwesomeSceneManager.Get().LoadLobby(false);
    }


    public Sprite GetSprite(string spriteName)
    {
        return Utility.LoadResource($"UI/Collection/Sprites/{spriteName}", typeof(Sprite), true) as Sprite; 
    }

    public override void handleEvent(GameEvent e)
    {
        base.handleEvent(e);

        if (e.type == GameEventType.TUTORIAL_FINISHED)
        {
            ChangeMainDesc();
            _panelBottom.SetActive(true);
        }
    }
}
