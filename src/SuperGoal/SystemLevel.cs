namespace SuperGoal
{
    /// <summary>
    /// User levels that unlock parts of the game.
    /// </summary>
    public enum SystemLevel
    {
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
    }
}
