using UnityEngine;
using sylefen;
using System.Collections;
using System.Collections.Generic;

public partial class Scene_Game : Scene_Base {
    public void ShowCritical()
    {
        Utility.SetActive(criticalSprite, true);
        criticalSprite.alpha = 0.8f;

        var tweenScale = criticalSpriteTweenScale;
        tweenScale.ResetToBeginning();
        tweenScale.PlayForward();

        var tweenAlpha = criticalSpriteTweenAlpha;
        tweenAlpha.ResetToBeginning();
        tweenAlpha.PlayForward();
    }

    private void HandleUnitJoined(TUnit tUnit)
    {
        var unit = GetUnitByID(tUnit.id);
        if (unit != null)
        {
            RemoveUnit(unit, false);
            unit.destroy();
        }

        unit = CreateUnit((UnitType)tUnit.type, tUnit);
        AddUnit(unit);

        if (room.mode == Constants.Mode.DEFENSE2 || Constants.Defense2Map.Ep3.IsStage1(terrain.dataID))
        {
            var resourceUnit = ResourceManager.get().getUnitByID(unit.resourceUnit);
            if (resourceUnit != null && resourceUnit.isBoss)
            {
                ShowBossHp();
            }
        }
        else
        {
            AudioController.Play("enemy_summon");
        }
    }

#if SKILLWARS
    public IEnumerator KickVoteCounter()
    {
        float kickFinishTime = room.voteTime;
        _kickVoteAnswered = false;

        UI.objInputBlock.SetActive(true);

        while (kickFinishTime > 0f)
        {
            yield return null;

            if (_kickVoteAnswered)
            {
                yield break;
            }

            kickFinishTime -= Time.deltaTime;
        }

        KickVoteAnswer(0);

        UI.objInputBlock.SetActive(false);
    }
#endif
    private void KickVoteAnswer(int answer)
    {
        var packet = new Packet();
        var customEvent = new FireCustomEvent();

        _kickVoteAnswered = true;

        customEvent.type = 15;
        customEvent.@params.Add(answer == 1 ? 0 : 1);
        packet.type = Packet.Type.FIRE_CUSTOM_EVENT;

        Utility.AppendValue(packet, customEvent);

        ClientManager.SendPacket(packet, true);
    }


    // unit modifiers

    private void AddUnit(MovableUnit unit, bool updateCoupleList = true)
    {
        units.Add(unit);
        dicUnits.Add(unit.id, unit);

        if (updateCoupleList)
        {
            UpdateCoupleList();
        }
    }
    private void RemoveUnit(MovableUnit unit, bool updateCoupleList = true)
    {
        units.Remove(unit);
        dicUnits.Remove(unit.id);

        if (updateCoupleList)
        {
            UpdateCoupleList();
        }
    }

    private void ClearUnits()
    {
        for (var i = 0; i < units.Count; ++i)
        {
            var unit = units[i];
            if (unit == player || unit == null)
            {
                continue;
            }

            var playerUnit = unit as PlayerUnit;
            if (playerUnit != null && playerUnit.pet != null)
            {
                Destroy(playerUnit.pet.gameObject);
            }

            Destroy(unit.gameObject);
        }
        
        units.Clear();

        dicUnits.Clear();
    }
 
    // couple

    private void UpdateCoupleList()
    {
        var playerIDs = room.troom.couplePairs;

        for (var i = 0; i < coupleList.Count; ++i)
        {
            var couple = coupleList[i];
            if (couple.effect == null)
            {
                coupleList.RemoveAt(i--);
            }
        }

        for (var i = 0; i + 1 < playerIDs.Count; i += 2)
        {
            var playerID1 = playerIDs[i];
            var playerID2 = playerIDs[i + 1];

            MovableUnit player1 = null;
            MovableUnit player2 = null;

            if (player != null)
            {
                player1 = player.unitInfo.playerID == playerID1 ? player : GetUnitByPlayerID(playerID1);
                player2 = player.unitInfo.playerID == playerID2 ? player : GetUnitByPlayerID(playerID2);
            }

            if (player1 == null || player2 == null)
            {
                continue;
            }

            var exists = false;
            for (var j = 0; j < coupleList.Count; ++j)
            {
                if (coupleList[j].player1 == player1)
                {
                    exists = true;
                    break;
                }

                if (coupleList[j].player2 == player1)
                {
                    exists = true;
                    break;
                }
            }

            if (exists)
            {
                continue;
            }

            coupleList.Add(new Couple(player1, player2, null));
        }
    }
}
