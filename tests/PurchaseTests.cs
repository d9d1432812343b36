/*
 * Checks purchase outcomes against the static GameState and Billing flag: each test seeds the
 * purse, then chains purchases whose balances carry over, so assertion order matters.
 */
using Xunit;

public class PurchaseTests
{
    static void Purse(int cash, int gold, bool member)
    {
        GameState.Cash = cash;
        GameState.Gold = gold;
        GameState.IsMember = member;
    }

    static void AssertBought(PurchaseStatus expected, PurchaseStatus status, int cash, int gold)
    {
        Assert.Equal(expected, status);
        Assert.Equal(cash, GameState.Cash);
        Assert.Equal(gold, GameState.Gold);
    }

    [Fact]
    public void ItemPaysCashThenGoldElseNothing()
    {
        Purse(300, 5, false);
        AssertBought(PurchaseStatus.COMPLETE, Purchase.Item(200), 100, 5);
        // With only 100 cash against 250, it pays gold instead: (250 + 99) / 100 = 3, leaving 2.
        AssertBought(PurchaseStatus.COMPLETE, Purchase.Item(250), 100, 2);
        // 201 cash needs 3 gold but only 2 remain, so nothing is taken.
        AssertBought(PurchaseStatus.INSUFFICIENT_FUNDS, Purchase.Item(201), 100, 2);
    }

    [Fact]
    public void MembersOnlyItemTakesCashOnlyFromMembers()
    {
        Purse(500, 5, true);
        AssertBought(PurchaseStatus.COMPLETE, Purchase.Item(100, true), 400, 5);
        GameState.IsMember = false;
        // A non-member pays 1 gold, the gold price of 100 cash, even though the cash would cover
        // it.
        AssertBought(PurchaseStatus.COMPLETE, Purchase.Item(100, true), 400, 4);
    }

    [Fact]
    public void ItemWithChosenCurrency()
    {
        Purse(500, 1, false);
        AssertBought(PurchaseStatus.COMPLETE, Purchase.Item(100, PaymentType.GOLD), 500, 0);
        AssertBought(PurchaseStatus.INSUFFICIENT_FUNDS, Purchase.Item(501, PaymentType.CASH), 500, 0);
        AssertBought(PurchaseStatus.INSUFFICIENT_FUNDS, Purchase.Item(1, PaymentType.GOLD), 500, 0);
        AssertBought(PurchaseStatus.ERROR, Purchase.Item(1, (PaymentType)2), 500, 0);
    }

    [Fact]
    public void IapCreditsGoldOnlyOncePaid()
    {
        Purse(0, 5, false);
        AssertBought(PurchaseStatus.INSUFFICIENT_FUNDS, Purchase.IAP("com.rendavo.twisted.250gold"), 0, 5);
        Billing.Paid = true;
        // Once billing succeeds, the pack credits 250 gold on top of the 5 held.
        AssertBought(PurchaseStatus.COMPLETE, Purchase.IAP("com.rendavo.twisted.250gold"), 0, 255);
        AssertBought(PurchaseStatus.ERROR, Purchase.IAP("unknown"), 0, 255);
        // Restores the unpaid default so later purchases are not billed.
        Billing.Paid = false;
    }
}
