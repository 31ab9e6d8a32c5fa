/*
 * A challenge list cell that shows an emblem or, when built with emblem ID -1, acts as an empty
 * placeholder. Init resolves the emblem, hooks the cell into the drag scroll view and sets
 * visibility. Clicks report to the owning ChallengePanel.
 */
using UnityEngine;

public class ChallengeCell : MonoBehaviour
{
    public UISprite background;
    public UISprite emblemSprite;
    public UILabel challengeNumber;
    public GameObject choiceBox;
    public UIProgressBar acheiveRatio;
    bool _isNullCell;
    public UIButton clickButton;

    public ResourceEmblem emblem;
    public int challengeIndex;

    public ChallengePanel challengePanel;

    public bool isNotYetReady = false;

    public void Init(ChallengePanel challengePanel, int emblemID, UIDraggablePanel2 scrollView)
    {
        // For -1 the emblem is never looked up, so OnClick must not read it for placeholder cells.
        _isNullCell = emblemID == -1;
        if (!_isNullCell)
        {
            emblem = ResourceManager.@get().GetEmblemByID(emblemID);
        }

        GetComponent<UIDragScrollView>().scrollView = scrollView;

        CellActiveSet();

        this.challengePanel = challengePanel;        
    }

    void CellActiveSet()
    {
        bool activeFlag = !_isNullCell;

        Utility.SetActive(background, activeFlag);
        Utility.SetActive(emblemSprite, activeFlag);
        Utility.SetActive(challengeNumber, activeFlag);

        clickButton.enabled = activeFlag;
        // Only placeholders hide the progress bar and choice box; real cells keep their current
        // state.
        if (_isNullCell)
        {
            Utility.SetActive(acheiveRatio, false);
            
            choiceBox.SetActive(false);
        }
    }

    public void OnClick()
    {
        if(!_isNullCell)
        {
            challengePanel.SelectEmblemUpdate(emblem.id);
        }
        else
        {
            challengePanel.SetInformation();
        }
    }
}
