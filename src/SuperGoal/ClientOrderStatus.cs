namespace SuperGoal
{
    /// <summary>
    /// Where a sold (cashed-out) order stands on the client.
    /// </summary>
    public enum ClientOrderStatus
    {
        NotSold,
        Cashouting,
        SoldSuccess,
        SoldFailed,
    }
}
