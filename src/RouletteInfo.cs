/// <summary>
/// Plain data holders for a roulette: the first describes whether it can be claimed, its daily
/// chances and claim times, and the second the outcome of a claim, with error code, reward details,
/// claim times and account.
/// </summary>
public class RouletteClaimableInfo
{
    public int RouletteID;
    public int DailyChances;
    public long LastClaimTime;
    public long NextClaimTime;
    public int IsClaimable;

    public RouletteClaimableInfo()
    {
    }
}

public class RouletteClaimResult
{
    public int RouletteID;
    public DRAROVO.GoalOn.Frontend.Protocol.IncentiveErrorCode errorCode;
    public int ClaimedRewardType;
    public int ClaimedItemPosition;
    public double ClaimedRewardAmount;
    public string ClaimedRewardName;
    public long LastClaimTime;
    public long NextClaimTime;
    public int IsClaimable;
    public int DailyChances;
    public DRAROVO.GoalOn.Frontend.Protocol.Account ClaimedAccount;

    public RouletteClaimResult()
    {
    }
}
