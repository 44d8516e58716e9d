namespace SuperGoal
{
    /// <summary>
    /// The prize types of the fortune wheel, numbered as PropType (ClaimedPropType of a roulette
    /// claim): the diamond wheel's total counts Diamond prizes only.
    /// </summary>
    public enum SlotMachinePropType : byte
    {
        Points = 1,
        SlotCoin = 2,
        Ticket = 3,
        Diamond = 6
    }
}
