/*
 * Holds OFF_Id and one FUC_ record: FUC_Id, FUC_FOS_Id, FUC_FOC_Id, an integer FUC_Order and five
 * bool flags, all false until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class FormControlSaveUserControlParameter
    {
        public int OFF_Id { get; set; }
        public int FUC_Id { get; set; }
        public int FUC_FOS_Id { get; set; }
        public int FUC_FOC_Id { get; set; }
        public int FUC_Order { get; set; }
        /// <summary>
        /// Each of the five flags is its own property, and none is derived from another, so each
        /// must be set explicitly.
        /// </summary>
        public bool FUC_Mandatory { get; set; }
        public bool FUC_MajorStop { get; set; }
        public bool FUC_CasingUpper { get; set; }
        public bool FUC_Visible { get; set; }
        public bool FUC_Active { get; set; }
    }
}
