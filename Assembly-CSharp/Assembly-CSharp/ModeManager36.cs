/*
 * Runs a prey/predator mode. SetPreyPredator stores the two player IDs and names the prey in the
 * mission label. refreshGUI shows the smell and speed panels only when the player's enemyTag is 1.
 * UseSmellItem opens the target-smell panel, and update hides it once its countdown runs out or
 * the room isn't started.
 */
using UnityEngine;

public class ModeManager36 : ModeManagerBase
{
    int _preyId;
    public int preyId
    {
        get
        {
            return this._preyId;
        }
    }

    int _predatorId;
    public int predatorId
    {
        get
        {
            return this._predatorId;
        }
    }

    public ModeManager36(Room room) : base (room)
    {
    }

    public void SetPreyPredator(int preyId, int predatorId){
        this._preyId = preyId;
        this._predatorId = predatorId;

        while(true){
            MovableUnit movableUnit = Scene_Game.Get().GetUnitByPlayerID(this._preyId);

            if (movableUnit != null){
                // The label changes only if a unit with the prey's player ID exists.
                Scene_Game.Get().defense2MissionLabel.text = string.Format(LocalizerUtility.Localized(Module1.no<string>(1778166520u)), movableUnit.name);
            }
            break;
        }
        AudioController.Play(Module1.nq<string>(985407058u));
    }

    public override void refreshGUI(){
        base.refreshGUI ();

        if (Scene_Game.Get ().player == null) {
            return;
        }
        if (Scene_Game.Get ().player.unitInfo.enemyTag == 1) {
            Scene_Game.Get ().defense2MissionLabel.text = LocalizerUtility.Localized (Module1.np<string> (1255874633u));
            Utility.SetActive (Scene_Game.Get ().panelSmell, true);
            Scene_Game.Get ().NNNSpeedPanel.SetActive (true);
        } else {
            Utility.SetActive (Scene_Game.Get ().panelSmell, false);
            Scene_Game.Get ().NNNSpeedPanel.SetActive (false);
        }
    }

    public override void handleBeginState(int state){
        base.handleBeginState (state);

        if (state == 0){
            // With both IDs at -1 they are equal, so UseSmellItem uses 300 until SetPreyPredator
            // runs.
            this._preyId = (this._predatorId = -1);
        }else if (state == 3){
            // A negative countdown makes the next update hide the target-smell panel.
            this._smellItemTime = -1f;
        }
    }

    public override void update(float dt){
        base.update (dt);

        if (Scene_Game.Get().player != null
            && Scene_Game.Get ().player.unitInfo.enemyTag == 1
            && Scene_Game.Get().player.Contains(UnitState.UNIT_STATE_SHADOW)){
            // Grayscale is only switched on here; this method never turns it off.
            Scene_Game.Get ().SetGrayscale (true);
        }

        // With a time of 5 and dt of 0.02, the panel hides after about 250 updates.
        this._smellItemTime -= dt;
        if (this._smellItemTime < 0f || !room.isStarted){
            Utility.SetActive (Scene_Game.Get ().panelTargetSmell, false);
        }
    }

    private float _smellItemTime;

    public void UseSmellItem(long targetId, float time){
        this._smellItemTime = time;

        // Equal IDs, including both -1 after state 0, replace the given time with 300.
        if (this._preyId == this._predatorId){
            this._smellItemTime = 300f;
        }
        // The panel is cleared first, so it holds only the newest target.
        Scene_Game.Get().panelTargetSmell.ClearTarget();
        Scene_Game.Get().panelTargetSmell.AddTarget(targetId);
        Utility.SetActive(Scene_Game.Get().panelTargetSmell, true);
    }
}
