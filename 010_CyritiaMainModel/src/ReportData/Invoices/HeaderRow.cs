/*
 * Carries one invoice row header read from a DataRow: the row's own ids, linked ids, several name
 * columns and an optional price item type. Load is public and can be called again on an existing
 * instance to refill every field.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class HeaderRow
{
    public int OFF_Id;
    public int INR_Id;
    public int INR_INH_Id;
    public int INR_DEL_Id;
    public int INR_PAS_Id;
    public int INR_PEX_Id;
    public int INR_DEX_Id;
    public int INR_DCO_Id;
    public int INR_PIT_Id;
    public string INR_CRE_Name;
    public string INR_PST_Name;
    public string INR_PVT_Name;
    public string INR_PAT_Name;
    public string INR_PET_Name;
    public string INR_CCT_Name;
    public Tables.PIY_PriceItemType? PIY_Id;

    public HeaderRow()
    {
    }
    public HeaderRow(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// The four ids read by direct cast must be non-null int columns; the others pass through Util
    /// helpers.
    /// </summary>
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        INR_Id = (int)dr["INR_Id"];
        INR_INH_Id = (int)dr["INR_INH_Id"];
        INR_DEL_Id = (int)dr["INR_DEL_Id"];
        INR_PAS_Id = Util.CheckForNullInteger(dr["INR_PAS_Id"]);
        INR_PEX_Id = Util.CheckForNullInteger(dr["INR_PEX_Id"]);
        INR_DEX_Id = Util.CheckForNullInteger(dr["INR_DEX_Id"]);
        INR_DCO_Id = Util.CheckForNullInteger(dr["INR_DCO_Id"]);
        INR_PIT_Id = Util.CheckForNullInteger(dr["INR_PIT_Id"]);
        INR_CRE_Name = Util.CheckForNullString(dr["INR_CRE_Name"]);
        INR_PST_Name = Util.CheckForNullString(dr["INR_PST_Name"]);
        INR_PVT_Name = Util.CheckForNullString(dr["INR_PVT_Name"]);
        INR_PAT_Name = Util.CheckForNullString(dr["INR_PAT_Name"]);
        INR_PET_Name = Util.CheckForNullString(dr["INR_PET_Name"]);
        INR_CCT_Name = Util.CheckForNullString(dr["INR_CCT_Name"]);
        // The column is read twice through the helper. The int is cast to the enum without
        // checking that it is a defined member, so an unknown number is kept as is.
        if (Util.CheckForNullableInteger(dr["PIT_PIY_Id"]).HasValue)
        {
            PIY_Id = (Tables.PIY_PriceItemType)Util.CheckForNullableInteger(dr["PIT_PIY_Id"]).Value;
        }
        else
        {
            // Setting null explicitly clears a value left by an earlier Load on the same instance.
            PIY_Id = null;
        }
    }
}
