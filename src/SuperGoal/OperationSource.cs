namespace SuperGoal
{
    /// <summary>
    /// Where a purchase was started, logged as the OperationType of a MerchantOperation
    /// (StorePageManager.sendMerchantOperationLog): the store, coin top-up and VIP pages log 1.
    /// </summary>
    public enum OperationSource
    {
        Store = 1,
        Promotion = 2
    }
}
