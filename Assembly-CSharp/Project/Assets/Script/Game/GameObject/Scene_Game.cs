/*
 * Coroutines and alert callbacks for the game scene: a two-second bonus banner, a five-second
 * timeout that hides an unanswered kick-vote popup, a heart animation that despawns after its End
 * trigger, and handlers that send a kick request or a secret sub-room join when the alert returns
 * 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using sylefen;
using Random = UnityEngine.Random;
using PathologicalGames;

public partial class Scene_Game : Scene_Base {
    IEnumerator BonusTimeBanner(string text) {
        timerBonus.SetActive(true);

        timierBonusLabel.text = text;
        yield return new WaitForSeconds(2);
        timerBonus.SetActive(false);
    }

    IEnumerator _CloseKickVote() {
        yield return new WaitForSeconds(5.0F);

        if ( _kickVoteAnswered == false ) {
            GameManager.Get().hidePopup();
        }

        // The flag is reset whether or not the popup was hidden, so the next vote starts
        // unanswered.
        _kickVoteAnswered = false;
    }

    IEnumerator DispawnHeart(Animator animator) {
        animator.SetTrigger("End");
        // The half-second wait lets the End animation play before the transform returns to
        // poolAnimator.
        yield return new WaitForSeconds(0.5F);
        poolAnimator.Despawn(animator.transform, true);
    }

    void _KickAlertCB(TPlayer target, Panel_Alert alert, int result) {
        _kickAlert = false;

        if ( 1 == result ) {
            RequestKickPlayer data = new RequestKickPlayer();
            data.playerID = target.id;
            ClientManager.SendPacket(Packet.Type.KICK_REQUEST, data);
        }
    }

    void _LongPressCancel(List<int> param, Panel_Alert sender, int result) {
        if ( 1 == result ) {
            Panel_Input_Alert alert = sender as Panel_Input_Alert;
            Packet send_data = new Packet();
            JoinSecretSubRoom packetData = new JoinSecretSubRoom();

            send_data.type = Packet.Type.JOIN_SECRET_SUB_ROOM;
            // param[0] carries the sub-room id, and sender is expected to be a Panel_Input_Alert
            // whose text is the secret.
            packetData.id = param[0];
            packetData.secret = alert.text;
            Utility.AppendValue(send_data, packetData);

            ClientManager.SendPacket(send_data, true);
        }
    }
}
