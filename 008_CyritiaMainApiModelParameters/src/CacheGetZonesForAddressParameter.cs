/*
 * Carries two ints, OFF_Id and COU_Id, and two strings, ZipCode and City, for one lookup.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetZonesForAddressParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
    }
}
