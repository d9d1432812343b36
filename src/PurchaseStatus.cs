/// <summary>
/// Outcome of a purchase; in the tests, balances stay unchanged on INSUFFICIENT_FUNDS and ERROR.
/// </summary>
public enum PurchaseStatus
{
    COMPLETE,
    INSUFFICIENT_FUNDS,
    ERROR
}
