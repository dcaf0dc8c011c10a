/*
 * Holds three settable integers with no behaviour; unset values read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int OTI_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
