/*
 * Shows the player's emblem collection in a popup: a detail pane for the selected emblem, a
 * scrollable list of emblem cells, and a gauge of how many challenge emblems are owned. Initialize
 * asks the server for an emblem update, caches the local player, fills the gauge, picks a
 * selection, and then draws the detail pane and the list. Refresh redraws only those last two. The
 * selection is kept in _lastSelectedEmblem, which SelectEmblemUpdate writes and which
 * SetInformation, the cell callback and OnClickEquip read.
 */
using System;
using System.Collections.Generic;
using sylefen;
using UnityEngine;
using UnityEngine.UI;

public class ChallengePanel : PopupPanel
{
    public GameObject information;

    public UILabel name;
    public UISprite emblemSprite;

    public UIProgressBar acheiveProgressBar;

    //use acheivePercent as label(that shows progress)
    public UILabel acheivePercent;

    public UILabel gettingDate;

    public UILabel explanation;

    public GameObject equipBtn;
    public GameObject unequipBtn;


    public UIDraggablePanel2 scrollView;

    public UIProgressBar gasProgressBar;
    public UILabel gettableGasRemain;

    /// <summary>
    /// Emblem shown in the detail pane and boxed in the list; while it is null, SetInformation
    /// draws nothing and OnClickEquip sends nothing.
    /// </summary>
    private ResourceEmblem _lastSelectedEmblem;

    /// <summary>
    /// Assigned in Initialize, and every other method that reads it relies on Initialize having run
    /// first.
    /// </summary>
    private MyPlayer myPlayer;

    public void Initialize()
    {
        SendUpdatePacket();

        myPlayer = GameManager.Get().myPlayer;

        SetGasGage();

        // The selection has to be made before SetInformation and SetScrollView, because both read
        // _lastSelectedEmblem; a current emblem ID of -1 falls back to selecting emblem 200.
        TEmblem currentEmblem = myPlayer.tplayer.@private.currentEmblem;
        int currentEmblemID = currentEmblem.dataID;

        if(currentEmblemID == -1){
            SelectEmblemUpdate(200);
        }
        else
        {
            SelectEmblemUpdate(currentEmblemID);
        }

        SetInformation();
        SetScrollView();
    }

    /// <summary>
    /// Sends a GET_EMBLEM_UPDATE packet carrying a freshly constructed UpdateInfo; the reply is not
    /// awaited, so the panel first draws from player data already cached.
    /// </summary>
    private void SendUpdatePacket()
    {
        Packet packet = new Packet ();
        packet.type = Packet.Type.GET_EMBLEM_UPDATE;
        UpdateInfo info = new UpdateInfo ();
        Utility.AppendValue (packet, info);
        ClientManager.SendPacket (packet, true);
    }

    //embel info
    public void SetInformation()
    {
        // Picks one of three layouts: a void emblem hides progress, date and both buttons; an
        // owned emblem shows its acquisition date and offers equip or unequip depending on whether
        // it is current; an unowned emblem shows a progress bar and a percentage with no buttons.
        if(_lastSelectedEmblem == null)
        {
            return;
        }

        ResourceEmblem emblem = _lastSelectedEmblem;

        information.SetActive(true);

        //set emblemSprite
        {
            emblemSprite.atlas = DataManager.get().newEmblemAtlas;
            emblemSprite.spriteName = GetEmblemSpriteName(emblem);
            emblemSprite.MakePixelPerfect();
            emblemSprite.transform.localScale = new Vector3(2f, 2f);
        }

        float acheivedRatio=0f;

        //set explanation
        if (emblem.id == 909)
        {
            // Emblem 909's description is used as a format string, with the player's name as {0}
            // and the couple name as {1}.
            explanation.text = string.Format(emblem.desc, myPlayer.tplayer.@public.name,myPlayer.tplayer.@public.coupleName);
        }
        else
        {
            explanation.text = emblem.desc;
        }

        //for void emblem
        if(emblem.isVoidEmblem)
        {
            name.text = LocalizerUtility.Localized("lobby.emblem_special_info") + GetEmblemIndex(emblem, true) + emblem.name;

            Utility.SetActive(acheiveProgressBar, false);
            Utility.SetActive(acheivePercent, false);
            Utility.SetActive(gettingDate, false);

            //장착, 해제
            equipBtn.SetActive(false);
            unequipBtn.SetActive(false);
        }
        //이미 가지고 있는 경우
        else if(myPlayer.hasValidEmblem(emblem.id))
        {
            name.text = LocalizerUtility.Localized("lobby.emblem_now_using") + GetEmblemIndex(emblem, true) + emblem.name;

            //획득일을 표시해준다.
            Utility.SetActive(acheiveProgressBar, false);
            Utility.SetActive(acheivePercent, true);
            Utility.SetActive(gettingDate, true);

            gettingDate.text = Utility.ToDateFromJava(myPlayer.getEmblemCreatedAt(emblem.id)) + " " + LocalizerUtility.Localized("lobby.emblem_gained");

            //use acheivePercent as label(that shows progress)
            acheivePercent.text = LocalizerUtility.Localized("lobby.emblem_acheive_desc");

            if(myPlayer.isCurrentEmblem(emblem.id))
            {
                //장착버튼
                equipBtn.SetActive(false);

                //해제버튼
                unequipBtn.SetActive(true);
            }
            else
            {
                //해제버튼
                unequipBtn.SetActive(false);

                //장착버튼
                equipBtn.SetActive(true);
            }
        }
        //아직 안얻은 경우
        else
        {
            name.text = LocalizerUtility.Localized("lobby.emblem_gains") + GetEmblemIndex(emblem, true) + emblem.name;

            //달성도를 표시해준다.

            //use acheivePercent as label(that shows progress)
            Utility.SetActive(acheiveProgressBar, true);
            Utility.SetActive(acheivePercent, true);
            Utility.SetActive(gettingDate, false);

            acheivedRatio = myPlayer.getEmblemAcheivRatio(emblem.id);
            acheiveProgressBar.value = acheivedRatio;

            // The percentage is floored, so a ratio of 0.456 shows as 45% and 0.999 shows as 99%.
            acheivePercent.text = LocalizerUtility.Localized("lobby.emblem_acheive_ratio") +" " + Mathf.Floor(acheivedRatio * 100) + "%";            

            //장착, 해제
            equipBtn.SetActive(false);
            unequipBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Builds the row list, inserts placeholders, and hands the row count and a fill callback to
    /// the draggable panel, which calls the callback with an index into lst.
    /// </summary>
    public void SetScrollView()
    {
        //prepare lst
        List<ResourceEmblem> lst = GetEmbelmList();

        //insert void element to lst
        {
            // Inserts one placeholder ResourceEmblem, built from -1, in front of each emblem whose
            // challengeIndex is 1. localBottom evaluates to 0, so the check after each insert
            // always passes and the index steps over both the placeholder and the emblem after it;
            // for example [a(1), b(2), c(1)] becomes [void, a, b, void, c].
            int insertIndex = 0;
            int localBottom = (5 - insertIndex % 5) % 5;
            int localIndex = 0;
            while(insertIndex < lst.Count)
            {
                if (lst[insertIndex].challengeIndex == 1)
                {
                    ResourceEmblem emblem = new ResourceEmblem(-1);
                    lst.Insert(insertIndex, emblem);

                    ++insertIndex;
                    ++localIndex;

                    if (localIndex >= localBottom)
                    {
                        ++insertIndex;
                    }
                }
                else
                {
                    ++insertIndex;
                }
            }
        }

        scrollView.RemoveAll();
        scrollView.ResetPosition();

        scrollView.Init(lst.Count, (UIListItem listItem, int index) =>
        {
            ChallengeCell cell = listItem.Target.GetComponent<ChallengeCell>();

            ResourceEmblem emblem = lst[index];

            cell.background.spriteName = GetCellBackgroundName(emblem);

            cell.emblemSprite.atlas = DataManager.get().newEmblemAtlas;
            cell.emblemSprite.spriteName = GetEmblemSpriteName(emblem);
            cell.emblemSprite.MakePixelPerfect();
            cell.emblemSprite.transform.localScale = new Vector3(1.5f, 1.5f);

            if (emblem.isVoidEmblem)
            {
                Utility.SetActive(cell.acheiveRatio, false);

                cell.challengeNumber.text = LocalizerUtility.Localized("lobby.emblem_challenge") + GetEmblemIndex(emblem,false);
            }
            else
            {
                Utility.SetActive(cell.acheiveRatio, true);
                cell.acheiveRatio.value = myPlayer.getEmblemAcheivRatio(emblem.id);
                cell.challengeNumber.text = LocalizerUtility.Localized("lobby.emblem_grade_info") + GetEmblemIndex(emblem,false);
            }

            // Matching by ID against the stored selection keeps the selected row boxed whenever
            // rows are redrawn.
            if (_lastSelectedEmblem != null && emblem.id == _lastSelectedEmblem.id)
            {
                cell.choiceBox.SetActive(true);
            }
            else
            {
                cell.choiceBox.SetActive(false);
            }

            cell.Init(this, emblem.id, scrollView);
        }, false);
    }

    /// <summary>
    /// Copies the emblem resources, drops the special emblems (challengeIndex -1) that the player
    /// does not own, and sorts by challengeIndex and then id, so owned specials come first, for
    /// example (-1,30), (1,5), (1,7), (2,1).
    /// </summary>
    private List<ResourceEmblem> GetEmbelmList()
    {
        List<ResourceEmblem> lst = new List<ResourceEmblem>(ResourceManager.get().emblems);

        lst.RemoveAll((ResourceEmblem emblem)=>{
            return (emblem.challengeIndex == -1 && !myPlayer.hasValidEmblem(emblem.id));
        });

        lst.Sort(
            (ResourceEmblem A, ResourceEmblem B) =>
            {
                {
                    int value1 = A.challengeIndex.CompareTo(B.challengeIndex);

                    if(value1 != 0)
                    {
                        return value1;
                    }
                }

                return A.id.CompareTo(B.id);
            }
        );

        return lst;
    }

    /// <summary>
    /// Counts only emblems whose challengeIndex is not -1. With 10 such emblems and 4 owned, the
    /// bar shows 0.4 and the label receives (10 - 4) * 2 = 12; when the count is zero, the bar is
    /// set to 0 instead of dividing.
    /// </summary>
    public void SetGasGage()
    {
        List<ResourceEmblem> lst = new List<ResourceEmblem>(ResourceManager.get().emblems);

        int emblemNum = 0;
        int gotEmblemNum = 0;

        for (int i = 0; i < lst.Count; ++i)
        {
            //exclude special emblems
            if (lst[i].challengeIndex == -1)
            {
                continue;
            }

            ++emblemNum;

            if (myPlayer.hasValidEmblem(lst[i].id))
            {
                ++gotEmblemNum;
            }
        }

        gasProgressBar.value = (emblemNum <= 0) ? 0 : ((float)gotEmblemNum / (float)emblemNum);
        gettableGasRemain.text = string.Format(LocalizerUtility.Localized("lobby.emblem_info1"), (emblemNum - gotEmblemNum) * 2);
    }

    /// <summary>
    /// IDs 1001 to 1008 are all treated as emblem 1000, both for the selection and for which cell
    /// gets its choice box. Only cells that already exist are touched, and cells without an emblem
    /// are skipped.
    /// </summary>
    public void SelectEmblemUpdate(int emblemID)
    {
        if(emblemID < 1001 || emblemID > 1008)
        {
            _lastSelectedEmblem = ResourceManager.get().GetEmblemByID(emblemID);
        }
        else
        {
            emblemID = 1000;
            _lastSelectedEmblem = ResourceManager.get().GetEmblemByID(emblemID);
        }

        List<ChallengeCell> challengeElement = new List<ChallengeCell>();
        scrollView.GetComponentsInChildren<ChallengeCell>(challengeElement);

        for(int i = 0;i<challengeElement.Count;++i)
        {
            if(challengeElement[i].emblem == null)
            {
                continue;
            }

            if(challengeElement[i].emblem.id == emblemID)
            {
                challengeElement[i].choiceBox.SetActive(true);
            }
            else
            {
                challengeElement[i].choiceBox.SetActive(false);
            }
        }
        
    }

    /// <summary>
    /// Emblem 1000 takes its sprite from the lobby's current ladder emblem. Any other owned emblem
    /// shows its own image, and an unowned one shows a base sprite, gray unless it is a void
    /// emblem.
    /// </summary>
    private string GetEmblemSpriteName(ResourceEmblem emblem)
    {
        //1000(based emblem)
        if (emblem.id == 1000)
        {
            return Scene_Lobby.Get().myCurrentLadderEmblem.spriteName;
        }

        //acheived
        if (myPlayer.hasValidEmblem(emblem.id))
        {
            return emblem.imageName;
        }

        if(emblem.isVoidEmblem)
        {
            return "Vr_emblem_based";
        }

        return "Vr_emblem_based_gray";
    }

    /// <summary>
    /// Red marks the equipped emblem, and also emblem 1000 when the equipped ID is in 1001 to 1008.
    /// Other rows are purple for challengeIndex -1 and blue otherwise, whether owned or not.
    /// </summary>
    private string GetCellBackgroundName(ResourceEmblem emblem)
    {
        TEmblem currentEmblem = myPlayer.tplayer.@private.currentEmblem;

        //1000(based emblem)
        if (emblem.id == 1000 && currentEmblem.dataID >= 1001 && currentEmblem.dataID <= 1008)
        {
            return "Lobby_emblem_bar_red";
        }

        if (myPlayer.isCurrentEmblem(emblem.id))
        {
            return "Lobby_emblem_bar_red";
        }

        //not got
        if (emblem.challengeIndex == -1)
        {
            return "Lobby_emblem_bar_purple";
        }
        else
        {
            return "Lobby_emblem_bar_blue";
        }
    }

    /// <summary>
    /// A challengeIndex of zero or less gives an empty string; other values are left-padded with
    /// zeros to three digits, so 7 becomes "007" (or "007." with withDot) and 1234 stays "1234".
    /// </summary>
    private string GetEmblemIndex(ResourceEmblem emblem,bool withDot=false)
    {
        string name = emblem.challengeIndex.ToString();

        if (emblem.challengeIndex <= 0)
        {
            return string.Empty;
        }

        int length = name.Length;

        for (int i = 0; i < 3 - length; ++i)
        {
            name = "0" + name;
        }

        return withDot ? (name + ".") : name;
    }

    public void OnClickEquip()
    {
        if (_lastSelectedEmblem == null)
        {
            return;
        }

        Packet.Type response = Packet.Type.EQUIP_EMBLEM;
        EquipEmblem equip = new EquipEmblem();
        equip.emblemID = _lastSelectedEmblem.id;
        equip.unequip = false;
        ClientManager.SendPacket(response, equip);
    }

    /// <summary>
    /// Sends the equipped emblem's ID rather than the selected one, folding 1001 to 1008 into 1000
    /// the same way SelectEmblemUpdate does; nothing is sent when there is no current emblem.
    /// </summary>
    public void OnClickUnequip()
    {
        TEmblem currentEmblem = myPlayer.tplayer.@private.currentEmblem;

        if (currentEmblem != null)
        {
            Packet.Type response = Packet.Type.EQUIP_EMBLEM;
            EquipEmblem equip = new EquipEmblem();

            //1000 is the based emblem
            equip.emblemID = (currentEmblem.dataID >= 1001 && currentEmblem.dataID <= 1008)?1000:currentEmblem.dataID;
            equip.unequip = true;
            ClientManager.SendPacket(response, equip);
        }
    }

    /// <summary>
    /// Redraws from current data without re-sending the update request, recomputing the gauge or
    /// changing the selection.
    /// </summary>
    public void Refresh()
    {
        SetInformation();
        SetScrollView();
    }

    /// <summary>
    /// Returns false while the panel is closed; otherwise it calls the lobby's OnCancelChallenge
    /// and returns true.
    /// </summary>
    public override bool OnBack()
    {
        if(isOpen == false)
        {
            return false;
        }

        Scene_Lobby.Get().OnCancelChallenge();
        return true;
    }

}
