/*
 * Carries the fields of one CCO record plus OFF_Id: integer keys, a date, a take amount, a give
 * amount and a description.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class CreditingCorrectionSaveParameter
    {
        public int OFF_Id { get; set; }
        public int CCO_Id { get; set; }
        public int CCO_CCT_Id { get; set; }
        public int CCO_DCS_Id { get; set; }
        public int CCO_USR_Id { get; set; }
        public int CCO_SHI_Id { get; set; }
        public int CCO_RCU_Id_Take { get; set; }
        public int CCO_RCU_Id_Give { get; set; }
        public DateTime CCO_Date { get; set; }
        /// <summary>
        /// decimal holds amounts such as 0.10 exactly, where double would round them.
        /// </summary>
        public decimal CCO_Amount_Take { get; set; }
        public decimal CCO_Amount_Give { get; set; }
        public string CCO_Descr { get; set; }
    }
}
