/*
 * Request parameter classes for PDI_ operations, with the same fields as the matching
 * PriceDiscountForAll and PriceDiscountForCustomer classes. Both carry OFF_Id and
 * ParentId_Transport and contain no logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceDiscountForGroupCopyRootParameter
    {
        public int OFF_Id { get; set; }

        public int PLI_Id_From { get; set; }

        public int PLI_Id_To { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForGroupSetNameParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public string PDI_Name { get; set; }

        public int ParentId_Transport { get; set; }

    }
}
