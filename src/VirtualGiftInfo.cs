/// <summary>
/// Holds the reward fields of a claimed virtual gift as strings.
/// </summary>
public class VirtualGiftInfo
{
    public string RewardType;
    public string GiftItemID;
    public string RewardAmount;
    public string RewardIconID;
}
