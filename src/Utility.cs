public class Utility
{
    // one gold for every 100 cash, rounded up
    public static int CashCostToGoldCost(int cashCost)
    {
        return (cashCost + 99) / 100;
    }
}
