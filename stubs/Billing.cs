// Stand-in for the app store's billing service: answers unpaid unless a test sets Paid.
public static class Billing
{
    public static bool Paid;

    public static bool Charge(string id)
    {
        return Paid;
    }
}
