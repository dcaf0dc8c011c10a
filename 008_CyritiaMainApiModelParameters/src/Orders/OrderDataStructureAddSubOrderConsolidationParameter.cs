/*
 * Carries six integer keys and four flags for one sub-order consolidation request.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureAddSubOrderConsolidationParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public int DEL_DEL_Id_Combination { get; set; }
        public int DEL_TRA_Id { get; set; }
        public int DEL_OCT_Id { get; set; }
        public int DEL_DIS_Id { get; set; }
        /// <summary>
        /// These two flags are nullable, so null can be sent apart from false; the two plain bools
        /// below read false when unset.
        /// </summary>
        public bool? DEL_ValidOrder { get; set; }
        public bool? DEL_ReadyForInvoicing { get; set; }
        public bool DEL_NotToBeInvoiced { get; set; }
        public bool DEL_NotToBeCredited { get; set; }
    }
}
