/*
 * Describes one column of a route optimizer grid. It carries control name, format, terminology
 * text, width, order, and visibility, read-only and active flags. Two further flags mark it as a
 * resource column or a shipment column, and it holds GCC and GAL references. LoadAsSearchResult
 * fills everything in one pass and is reached from both the constructor and Load.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class RouteOptimizerColumnControl : CacheItemModelBase
    {
        public int ROC_GCC_Id { get; set; }
        public int ROC_GAL_Id { get; set; }
        public string ROC_ControlName { get; set; }
        public string ROC_Format { get; set; }
        public string ROC_Terminology { get; set; }
        public bool ROC_ReadOnly { get; set; }
        public int ROC_Width { get; set; }
        public bool ROC_Visible { get; set; }
        public bool ROC_IsResourceColumn { get; set; }
        public bool ROC_IsShipmentColumn { get; set; }


        public RouteOptimizerColumnControl()
        {

        }

        public RouteOptimizerColumnControl(DataRow dr)
        {
            this.Load(dr);
        }
        /// <summary>
        /// No OFF_Id is read, so the row needs no such column and the inherited OFF_Id is left
        /// untouched. All fourteen columns are direct casts, so none may be null.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.Id = (int)dr["ROC_Id"];
            this.ROC_GCC_Id = (int)dr["ROC_GCC_Id"];
            this.ROC_GAL_Id = (int)dr["ROC_GAL_Id"];
            this.Name = (string)dr["ROC_Name"];
            this.ROC_ControlName = (string)dr["ROC_ControlName"];
            this.ROC_Format = (string)dr["ROC_Format"];
            this.ROC_Terminology = (string)dr["ROC_Terminology"];
            this.ROC_ReadOnly = (bool)dr["ROC_ReadOnly"];
            this.Order = (int)dr["ROC_Order"];
            this.ROC_Width = (int)dr["ROC_Width"];
            this.IsActive = (bool)dr["ROC_Active"];
            this.ROC_Visible = (bool)dr["ROC_Visible"];
            this.ROC_IsResourceColumn = (bool)dr["ROC_IsResourceColumn"];
            this.ROC_IsShipmentColumn = (bool)dr["ROC_IsShipmentColumn"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
