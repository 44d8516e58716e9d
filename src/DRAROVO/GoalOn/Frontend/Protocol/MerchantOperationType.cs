using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    /// <summary>
    /// The step of a purchase a MerchantOperation logs (its OperationType): a click on a product.
    /// </summary>
    [ProtoContract(Name = @"MerchantOperationType")]
    public enum MerchantOperationType
    {
        [ProtoEnum(Name = @"MerchantOperationType_Click", Value = 1)]
        MerchantOperationType_Click = 1,
    }
}
