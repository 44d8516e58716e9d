namespace SuperGoal
{
    /// <summary>
    /// Advertising SDK start-up. Ads are not part of this build, so there is nothing to start.
    /// </summary>
    public class AdsMgr : Singleton<AdsMgr>
    {
        public override void Init()
        {
            CustomDebug.DebugLog("[AdsMgr] ads are not part of this build");
        }
    }
}
