/*
 * Shared display for a pet the player owns: it hides the price and shows the pet's creation time,
 * its colored name and a green background.
 */
using sylefen; using PaymentEvent; using System; using System.Collections.Generic; using System.Linq; using UnityEngine; using UnityEngine.UI; using DG.Tweening;
public class SummonBehaviour : ShopBehaviour
{
    protected void RefreshPossessPet()
    {
        TPet tPet = resItem.GetTPet();
        SetPrice(false, 0, ResourceItem.PriceType.None);
        SetDesc(true, tPet.createdAt);
        SetTitle(Utility.NickColorUGUI(tPet.name, tPet.nameColor));
        SetGreenBg();
    }
}
