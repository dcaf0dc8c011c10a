/*
 * Maps one form-control row, together with its FUC settings columns, onto a model whose defaults
 * make a new control visible, active and not mandatory. LoadAsSearchResult reads only the office,
 * id and name, while Load reads every column. The DataRow constructor first applies those defaults
 * and then calls Load, so the row passed to it must carry the full column set rather than a
 * search-result shape.
 */
using System;
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.OrderSettings
{
    //Description:  Represents an order entry form control and its settings
    public class OrderEntrySettingsFormControl : ModelBase
    {
        public int FOC_FOV_Id { get; set; }
        public int FOC_Id { get; set; }
        public String FOC_Name { get; set; }
        public int FOC_OSE_Id { get; set; }
        public String FOC_ControlName { get; set; }

        #region From OrderEntrySettingsFormControl
        public int FUC_Id { get; set; }
        public int FUC_Order { get; set; }
        public bool FUC_Mandatory { get; set; }
        public bool FUC_MajorStop { get; set; }
        public bool FUC_CasingUpper { get; set; }
        public bool FUC_Visible { get; set; }
        public bool FUC_Active { get; set; }
        #endregion From OrderEntrySettingsFormControl

        public OrderEntrySettingsFormControl()
        {
            FOC_Name = String.Empty;
            FUC_Mandatory = false;
            FUC_MajorStop = false;
            FUC_CasingUpper = false;
            FUC_Visible = true;
            FUC_Active = true;
            IsActive = true;
        }

        /// <summary>
        /// Chaining to this() sets the defaults before Load runs; if any column read in Load fails,
        /// the constructor throws and no object is returned.
        /// </summary>
        public OrderEntrySettingsFormControl(DataRow dr) : this()
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            FOC_Id = (int)dr["FOC_Id"];
            FOC_Name = (string)dr["FOC_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            FOC_FOV_Id = Util.CheckForNullInteger(dr["FOC_FOV_Id"]);
            FOC_ControlName = (string)dr["FOC_ControlName"];
            FUC_Id = Util.CheckForNullInteger(dr["FUC_Id"]);
            // FUC_Id goes through Util, but FUC_Order and the flag columns are direct casts, so a
            // DBNull in any of them throws InvalidCastException.
            FUC_Order = (int)dr["FUC_Order"];
            FUC_Mandatory = (bool)dr["FUC_Mandatory"];
            FUC_MajorStop = (bool)dr["FUC_MajorStop"];
            FUC_CasingUpper = (bool)dr["FUC_CasingUpper"];
            FUC_Visible = (bool)dr["FUC_Visible"];
            FUC_Active = (bool)dr["FUC_Active"];
            FOC_OSE_Id = (int)dr["FOC_OSE_Id"];
        }
    }
}
