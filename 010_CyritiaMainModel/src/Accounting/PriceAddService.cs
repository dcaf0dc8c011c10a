/*
 * Links a price add-service id to a type id and a shipment id.
 */
namespace Cyritia.Main.Model.Accounting
{
    public class PriceAddService
    {
        public int PAS_Id { get; set; }
        public int PAS_PAT_Id { get; set; }
        public int PAS_SHI_Id { get; set; }
    }
}
