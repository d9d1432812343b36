/// <summary>
/// Holds the player's balances and membership as static fields that every caller shares; the spend
/// methods subtract the given amount and nothing more.
/// </summary>
public class GameState
{
    public static int Cash;
    public static int Gold;
    public static bool IsMember;

    public static void SpendCash(int amount)
    {
        Cash -= amount;
    }

    public static void SpendGold(int amount)
    {
        Gold -= amount;
    }
}
