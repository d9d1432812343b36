// Starts a non-member with 500 cash and 5 gold, then runs four purchases in order against those
// shared balances.
GameState.Cash = 500;
GameState.Gold = 5;
GameState.IsMember = false;
Buy("Item for 200 cash", Purchase.Item(200));
Buy("Members-only item for 250 cash", Purchase.Item(250, true));
Buy("Item for 1000 cash", Purchase.Item(1000));
Buy("Store pack of 250 gold", Purchase.IAP("com.rendavo.twisted.250gold"));

static void Buy(string item, PurchaseStatus status)
{
    // The purchase already ran when the argument was evaluated, so these are the balances after
    // it.
    System.Console.WriteLine(item + ": " + status + "; cash " + GameState.Cash + ", gold " + GameState.Gold);
}
