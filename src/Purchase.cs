/*
 * Handles two kinds of purchase: real-money store items, which are credited as gold once
 * Billing.Charge succeeds, and in-game items priced in cash, which are paid with cash if
 * affordable and otherwise with gold. The gold price is converted from the cash price. The static
 * constructor fills the item table before any method runs. The Item overloads funnel into the
 * PaymentType overload, which checks the balance again before spending.
 */
using System.Collections;
using UnityEngine;

public class Purchase
{
    // item name { gold, ruby, gears } value
    public static Hashtable PurchasableItems;

    static Purchase()
    {
        PurchasableItems = new Hashtable();
        // The first element of each array is the gold that IAP credits; the tip entry credits 0.
        PurchasableItems["com.rendavo.twisted.100gold"] = new int[] { 100, 0, 0 };
        PurchasableItems["com.rendavo.twisted.250gold"] = new int[] { 250, 0, 0 };
        PurchasableItems["com.rendavo.twisted.500gold"] = new int[] { 500, 0, 0 };
        PurchasableItems["com.rendavo.twisted.750gold"] = new int[] { 750, 0, 0 };
        PurchasableItems["com.rendavo.twisted.tip"] = new int[] { 0, 0, 0 };
    }

    public static PurchaseStatus IAP(string id)
    { // charges a store item through the app store's billing, then credits its gold
        Debug.Log("IAP Purchase: " + id);
        // Unknown ids return ERROR before Billing.Charge is called, so nothing is charged.
        if (!PurchasableItems.ContainsKey(id))
        {
            return PurchaseStatus.ERROR;
        }
        if (!Billing.Charge(id))
        {
            return PurchaseStatus.INSUFFICIENT_FUNDS;
        }
        // Only element 0 is read here.
        GameState.Gold += ((int[])PurchasableItems[id])[0];
        return PurchaseStatus.COMPLETE;
    }

    public static PurchaseStatus Item(int cashCost, bool membersOnly)
    {
        int goldCost = Utility.CashCostToGoldCost(cashCost);
        // Cash is tried first. A members-only item skips cash for non-members and falls through to
        // the gold check, which ignores membersOnly.
        if (GameState.Cash >= cashCost)
        {
            // Exception for items only available to Members when member
            if (!membersOnly || (membersOnly && GameState.IsMember))
            {
                return Purchase.Item(cashCost, PaymentType.CASH);
            }
        }
        if (GameState.Gold >= goldCost)
        {
            return Purchase.Item(cashCost, PaymentType.GOLD);
        }
        Debug.Log("Couldn't purchase, insufficient funds!");
        return PurchaseStatus.INSUFFICIENT_FUNDS;
    }

    public static PurchaseStatus Item(int cashCost)
    {
        // Treats the item as open to everyone.
        return Purchase.Item(cashCost, false);
    }

    public static PurchaseStatus Item(int cashCost, PaymentType paymentType)
    {

        // Converted on every call but used only by the GOLD branch.
        int goldCost = Utility.CashCostToGoldCost(cashCost);

        if (paymentType == PaymentType.CASH)
        {
            if (cashCost > GameState.Cash)
            {
                return PurchaseStatus.INSUFFICIENT_FUNDS;
            }
            else
            {
                GameState.SpendCash(cashCost);
                return PurchaseStatus.COMPLETE;
            }

        }
        else if (paymentType == PaymentType.GOLD)
        {
            if (goldCost > GameState.Gold)
            {
                return PurchaseStatus.INSUFFICIENT_FUNDS;
            }
            else
            {
                GameState.SpendGold(goldCost);
                return PurchaseStatus.COMPLETE;
            }
        }
        else
        {
            // Any other PaymentType value spends nothing.
            return PurchaseStatus.ERROR;
        }
    }
}
