namespace SuperGoal
{
    /// <summary>
    /// Direction of a ranking change since the last board: Up (a smaller rank number, or newly
    /// ranked), Down (a larger one, or no longer ranked), Tie (unchanged).
    /// </summary>
    public enum RankIndicate
    {
        Tie = 0,
        Up = 1,
        Down = 2,
    }
}
