/*
 * Partnership states serialized under the given data-contract namespace. Their values run from 0
 * to 3 in declaration order.
 */
namespace Cyritia.Main.Utility.LinkInterface
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fleet101.K2Link.Interface")]
    public enum PartnershipStatus
    {
        [EnumMember]
        Inactive = 0,

        [EnumMember]
        PendingSetup,

        [EnumMember]
        Complete,

        [EnumMember]
        Revoked
    }
}
