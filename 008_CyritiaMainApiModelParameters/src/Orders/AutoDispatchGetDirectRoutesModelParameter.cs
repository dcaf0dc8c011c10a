/*
 * Describes a lookup keyed by OFF_Id, a NodaTime LocalDate and the int instanceDays, with an
 * origin address and a destination address.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AutoDispatchGetDirectRoutesModelParameter
    {
        public int OFF_Id { get; set; }
        public LocalDate ROU_Date { get; set; }
        public int instanceDays { get; set; }

        /// <summary>
        /// The _From fields mirror the _To fields one for one: a country key plus zip code, city,
        /// street and street number strings.
        /// </summary>
        public int COU_Id_From { get; set; }
        public string ZipCode_From { get; set; }
        public string City_From { get; set; }
        public string Street_From { get; set; }
        public string StreetNo_From { get; set; }

        public int COU_Id_To { get; set; }
        public string ZipCode_To { get; set; }
        public string City_To { get; set; }
        public string Street_To { get; set; }
        public string StreetNo_To { get; set; }
    }
}
