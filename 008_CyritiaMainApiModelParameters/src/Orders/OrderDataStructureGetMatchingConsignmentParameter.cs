/*
 * Request object that combines four integer ids, a NodaTime LocalDate and two parallel groups of
 * five address fields, one group ending in _From and the other in _To.
 */
using Cyritia.Main.Model;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetMatchingConsignmentParameter
    {
        public int OFF_Id { get; set; }
        public int CNT_Id { get; set; }
        public int CUS_Id { get; set; }
        public int SHI_STY_Id { get; set; }
        /// <summary>
        /// This is a non-nullable LocalDate, so an unset value holds the struct default rather than
        /// null.
        /// </summary>
        public LocalDate DEL_OrderDate { get; set; }

        public string? ADR_AddrLine1_From { get; set; }
        public string? ADR_Street_From { get; set; }
        public string? ADR_StreetNo_From { get; set; }
        public string? ADR_ZipCode_From { get; set; }
        /// <summary>
        /// Unlike the other fields in the _From group, this one is declared as a non-nullable
        /// string, but it still starts as null at runtime unless assigned.
        /// </summary>
        public string ADR_City_From { get; set; }

        public string? ADR_AddrLine1_To { get; set; }
        public string? ADR_Street_To { get; set; }
        public string? ADR_StreetNo_To { get; set; }
        public string? ADR_ZipCode_To { get; set; }
        /// <summary>
        /// The _To group mirrors the _From group field for field, and again only the city is
        /// declared non-nullable.
        /// </summary>
        public string ADR_City_To { get; set; }
    }
}
