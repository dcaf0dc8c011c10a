/*
 * Request parameter classes for PDI_ operations, with no logic, each having exactly the same
 * properties as its PriceDiscountForAll counterpart of the same suffix. Every class carries OFF_Id
 * and ParentId_Transport.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceDiscountForCustomerCopyRootParameter
    {
        public int OFF_Id { get; set; }

        public int PLI_Id_From { get; set; }

        /// <summary>
        /// PLI_Id_From and PLI_Id_To are independent ints; either one reads 0 if it is left unset.
        /// </summary>
        public int PLI_Id_To { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForCustomerSetNameParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        /// <summary>
        /// PDI_Name is a string and stays null unless set, while PDI_Id is a plain int that reads 0
        /// when unset.
        /// </summary>
        public string PDI_Name { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForCustomerGetAllSingleParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }
    public class PriceDiscountForCustomerGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForCustomerCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForCustomerChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }

        /// <summary>
        /// ItemId takes the place of PDI_Id here, and there is no direction flag.
        /// </summary>
        public int ItemId { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForCustomerChangeOrderParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        /// <summary>
        /// Up is the only direction input and reads false when unset.
        /// </summary>
        public bool Up { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForCustomerSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        /// <summary>
        /// PDI_Active carries the value itself and is false when unset.
        /// </summary>
        public bool PDI_Active { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForCustomerSetDefaultParameter
    {
        public int OFF_Id { get; set; }

        public int PDI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForCustomerGetSelectableParameter
    {
        public int OFF_Id { get; set; }

        public int PLI_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }

    public class PriceDiscountForCustomerGetSelectableCollectionCalculationsParameter
    {
        public int OFF_Id { get; set; }

        /// <summary>
        /// Keyed by PCO_Id, while GetSelectable above takes PLI_Id.
        /// </summary>
        public int PCO_Id { get; set; }

        public int ParentId_Transport { get; set; }

    }
}
