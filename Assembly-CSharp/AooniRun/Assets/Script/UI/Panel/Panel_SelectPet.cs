/*
 * A popup listing the local player's pets, reused for summoning, renaming and changing name color.
 * Each Refresh method sets the background and title, rebuilds the rows from the player's pet list,
 * and hands its mode to every row. Closing from summon mode also returns control to the game
 * scene.
 */
using System;
using System.Collections.Generic;
using sylefen;
using UnityEngine;

/// <summary>
/// 소환펫목록패널.
/// </summary>
public class Panel_SelectPet : PopupPanel
{
    /// <summary>
    /// Mode values are passed to each PetPrefab row through Initialize.
    /// </summary>
    public const int Mode_Summon = 0;
    public const int Mode_Rename = 1;
    public const int Mode_NameColor = 2;

    [SerializeField] UIScrollView _scrollView;
    [SerializeField] UIGrid _grid;
    [SerializeField] GameObject _prefab;
    [SerializeField] UILabel _title;
    [SerializeField] GameObject _summonBg;
    [SerializeField] GameObject _renameBg;

    private List<TPet> pets;
    private List<PetPrefab> _petItems = new List<PetPrefab>();
    private bool _isSummonUI;
    private int _mode;

    #region Public Methods
    /// <summary>
    /// 펫목록을 다시 불러옴 
    /// </summary>
    private void ReloadPets()
    {
        var list = GameManager.Get().myPlayer.tplayer.@private.pets;

        for (int i = 0; i < _petItems.Count; i++)
        {
            var item = _petItems[i];
            // Rows are destroyed immediately so none linger under the grid when new rows are added
            // in the same frame.
            DestroyImmediate(item.gameObject);
        }
        _petItems.Clear();

        _prefab.SetActive(false);

        // pets refers to the player's own list, so the sort below reorders that list in place.
        pets = list;

        // Summoned pets sort first. For a summoned a and an unsummoned b, false.CompareTo(true) is
        // -1, so a goes ahead. List.Sort is unstable, so the order among equal pets can change.
        pets.Sort((TPet a, TPet b)=> {
            bool aa = a.state == Constants.PetState.IS_SUMMONED;
            bool bb = b.state == Constants.PetState.IS_SUMMONED;

            return bb.CompareTo(aa);
        });

    }

    private void AddPetsToScrollView(int mode)
    {
        for (int i = 0; i < pets.Count; i++)
        {
            GameObject gobj = Instantiate(_prefab);
            // SetParent keeps the world scale by default, so the local scale is reset to one.
            gobj.transform.SetParent(_grid.transform);
            gobj.transform.localScale = Vector3.one;
            gobj.SetActive(true);
            var prefab = gobj.GetComponent<PetPrefab>();
            prefab.Initialize(this, pets[i],  _isSummonUI, mode);

            _petItems.Add(prefab);
        }

        _grid.repositionNow = true;
    }

    public void OnClickOKBtn()
    {
        OnClose();
    }
    #endregion

    public void OnClose()
    {
        if (_isSummonUI)
        {
            // In summon mode, closing re-enables game controls and refreshes the scene.
            Scene_Game.Get().SetController(true);
            
            Utility.SetActive(this, false);
            Scene_Game.Get().refresh();
        }
        else
        {
            Utility.SetActive(this, false);
        }

    }

    public void RefreshSummonUI()
    {
        _summonBg.SetActive(true);
        _renameBg.SetActive(false);
        _isSummonUI = true;
        _title.text = LocalizerUtility.Localized("STR_SELECTPET");
        ReloadPets();
        AddPetsToScrollView(Mode_Summon);
    }

    public void RefreshRenameUI()
    {
        _summonBg.SetActive(false);
        _renameBg.SetActive(true);
        _isSummonUI = false;
        // ReloadPets must run first because it clears the old rows and sets the pets list.
        ReloadPets();
        AddPetsToScrollView(Mode_Rename);

        _title.text = LocalizerUtility.Localized("STR_RENAME");
    }
    public void RefreshNameColorUI()
    {
        _summonBg.SetActive(false);
        _renameBg.SetActive(true);
        _isSummonUI = false;
        ReloadPets();
        AddPetsToScrollView(Mode_NameColor);

        _title.text = LocalizerUtility.Localized("STR_CHANGECOLOR");
    }

    public override bool OnBack()
    {
        if(!isOpen)
            return true;

        OnClose();

        // Returns false after closing and true if the panel was already closed.
        return false;
    }
}
