/*
 * Shows an owned pet as ready to summon, with a red Summon button. A click checks that the pet
 * exists and is not already summoned, showing a popup if either check fails. Otherwise it shows
 * loading and sends a summon request.
 */
using sylefen; using PaymentEvent; using System; using System.Collections.Generic; using System.Linq; using UnityEngine; using UnityEngine.UI; using DG.Tweening;
public class SummonableBehaviour : SummonBehaviour
{
    public override void Refresh()
    {
        base.Refresh();
        RefreshPossessPet();
        SetRedBtnBg();
        SetBtnText(LocalizerUtility.Localized("Summon"), null);
    }
    public override void OnClickButton()
    {
        TPet tPet = resItem.GetTPet();
        if (tPet == null)
        {
            Popup_OneBtn.Show(LocalizerUtility.Localized("PetNotHave"), null, null, null);
        }
        else
        {
            if (resItem.IsSummonedPet())
            {
                Popup_OneBtn.Show(LocalizerUtility.Localized("SummonedOne"), null, null, null);
                return;
            }
            Popup_Loading.Show(null, null);
            // The request goes out as CS_LIVEMAP_UNIT with PetRequest type 1 and the pet's unitID
            // as param1.
            Packet packet = new Packet();
            packet.type = Packet.Type.CS_LIVEMAP_UNIT;
            PetRequest petRequest = new PetRequest();
            petRequest.type = 1;
            petRequest.param1 = tPet.unitID;
            Utility.AppendValue(packet, petRequest);
            ClientManager.SendPacket(packet, true);
            return;
        }
    }
}
