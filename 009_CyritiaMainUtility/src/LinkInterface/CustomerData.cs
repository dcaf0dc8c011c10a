/*
 * Data contracts for a link partner and for a partnership with it. A partnership holds the
 * partner, its status, when each of the two parties completed setup, and when it was revoked and
 * by which user id.
 */
using System.Runtime.Serialization;

namespace Cyritia.Main.Utility.LinkInterface
{
    /// <summary>
    /// The explicit namespace sets the XML namespace these members are written under. A serializer
    /// on the other side matches members only when its namespace agrees with this one.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fleet101.K2Link.Interface")]
    public class Partner
    {
        [DataMember]
        public string PartnerId { get; set; }

        [DataMember]
        public string OfficeGuid { get; set; }

        [DataMember]
        public string SystemGuid { get; set; }

        [DataMember]
        public bool IsVisible { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fleet101.K2Link.Interface")]
    public class Partnership
    {
        [DataMember]
        public Partner Partner { get; set; }

        [DataMember]
        public PartnershipStatus Status { get; set; }

        [DataMember]
        public DateTime? SetupCompletePartyOne { get; set; }

        [DataMember]
        public DateTime? SetupCompletePartyTwo { get; set; }

        [DataMember]
        public DateTime? RevokedTime { get; set; }

        [DataMember]
        public int? USR_Id_Revoked { get; set; }

        /// <summary>
        /// Obsolete only raises a compile-time warning for callers. The flag still serializes as a
        /// data member next to the nullable timestamps.
        /// </summary>
        [DataMember]
        [Obsolete("Use SetupCompletePartyOne instead")]
        public bool SetupComplete_Caller { get; set; }

        [DataMember]
        [Obsolete("Use SetupCompletePartyTwo instead")]
        public bool SetupComplete_Other { get; set; }

        [DataMember]
        public bool AdvancedSettings { get; set; }
    }
}
