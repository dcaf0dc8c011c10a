/*
 * Carries OFF_Id with an origin and a destination address, each a country key plus zip code, city,
 * street and street number strings; it matches the direct-routes parameter without the date and
 * instanceDays fields.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AutoDispatchGetScheduledDirectRoutesModelParameter
    {
        public int OFF_Id { get; set; }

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
