/*
 * Holds a bill interval with a name, code, description and default and active flags. The
 * constructor marks a new interval both active and default. Load fills every field, calling
 * LoadAsSearchResult first, which reads only the office id.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SupplierBillInterval : ModelBase
    {
        #region Properties

        public int SII_Id { get; set; }
        public string SII_Name { get; set; }
        public string SII_Code { get; set; }
        public string SII_Descr { get; set; }
        #endregion Properties

        public SupplierBillInterval()
        {
            SII_Name = string.Empty;
            SII_Code = string.Empty;
            SII_Descr = string.Empty;
            IsActive = true;
            IsDefault = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            // Id and text columns are cast directly, so each must be non-null in the row.
            SII_Id = (int)dr["SII_Id"];
            SII_Name = (string)dr["SII_Name"];
            SII_Code = (string)dr["SII_Code"];
            SII_Descr = (string)dr["SII_Descr"];
            // These two overwrite the constructor's true values with the row's flags; both columns
            // must be non-null booleans.
            IsDefault = (bool)dr["SII_Default"];
            IsActive = (bool)dr["SII_Active"];
        }
    }
}
