/*
 * Links an address id to a hub id with a decimal sharing factor.
 */
namespace Cyritia.Main.Model.Accounting
{
    public class Address
    {
        public int ADR_Id { get; set; }
        public int ADR_HUB_Id { get; set; }
        public decimal ADR_SharingFactor { get; set; }
    }
}
