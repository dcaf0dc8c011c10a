/*
 * Holds a named collection setting with a description, default and active flags, and a sort order.
 * LoadAsSearchResult and Load read it from a row, with Load adding the description. Neither method
 * reads SortOrder.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SupplierBillExportCollectionSetting: ModelBase
    {
        #region Properties
        public int SCS_Id { get; set; }
        public string SCS_Name { get; set; }
        public string SCS_Descr { get; set; }

        public int SortOrder { get; set; }
        #endregion Properties

        public SupplierBillExportCollectionSetting() 
        {
            SCS_Name = string.Empty;
            SCS_Descr = string.Empty;
            // A new setting starts active, set through the inherited IsActive; IsDefault keeps its
            // default value.
            IsActive = true;
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SCS_Id = (int)dr["SCS_Id"];
            SCS_Name = Util.CheckForNullString(dr["SCS_Name"]);
            // Convert.ToBoolean accepts a bit, a number (nonzero is true) or a "True"/"False"
            // string, so this column need not be a boolean type. SCS_Active below, by contrast,
            // must unbox exactly as bool.
            IsDefault = Convert.ToBoolean(dr["SCS_Default"]);
            IsActive = (bool)dr["SCS_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            SCS_Descr = Util.CheckForNullString(dr["SCS_Descr"]);
        }

    }

    
}
