/*
 * Holds OFF_Id and the DAM_ fields of one record: many integer keys, three text fields, two
 * amounts, a completion flag and coordinates, plus an unprefixed USR_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveDamageParameter
    {
        public int OFF_Id { get; set; }
        public int DAM_Id { get; set; }
        public int DAM_DEL_Id { get; set; }
        public int DAM_SHI_Id { get; set; }
        public int DAM_DAT_Id { get; set; }
        public int DAM_DAE_Id { get; set; }
        public int DAM_DAR_Id { get; set; }
        public int USR_Id { get; set; }
        public int DAM_OFF_Id_Resource { get; set; }
        public int DAM_EMP_Id { get; set; }
        public int DAM_VHC_Id { get; set; }
        public int DAM_SCO_Id { get; set; }
        public int DAM_HUB_Id { get; set; }
        /// <summary>
        /// These three _Created keys are separate from DAM_OFF_Id_Resource, DAM_EMP_Id and
        /// DAM_VHC_Id above, so both sets are sent independently.
        /// </summary>
        public int DAM_OFF_Id_Resource_Created { get; set; }
        public int DAM_EMP_Id_Created { get; set; }
        public int DAM_VHC_Id_Created { get; set; }
        public string DAM_Comment { get; set; }
        public string DAM_Measure { get; set; }
        public string DAM_EvaluationEffect { get; set; }
        public decimal DAM_Value { get; set; }
        public decimal DAM_PayedAmount { get; set; }
        public bool DAM_Completed { get; set; }
        /// <summary>
        /// Plain decimals, unlike the nullable coordinates on the address and scan parameters, so a
        /// missing position arrives as 0.
        /// </summary>
        public decimal DAM_Latitude { get; set; }
        public decimal DAM_Longitude { get; set; }
    }
}
