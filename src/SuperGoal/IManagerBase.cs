namespace SuperGoal
{
    /// <summary>
    /// A manager that Global can take back to its state before login (Global.resetAll).
    /// </summary>
    public interface IManagerBase
    {
        void reset();
    }
}
