/*
 * Holds one resource credit row read from a DataRow. OFF_Id and RCU_DEL_Id are read by direct cast
 * and throw on DBNull, while RCU_SHI_Id, VHC_Id, EMP_Id, SCO_Id and Resource_Price are nullable
 * and go through Util helpers.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class ResourceCredit
{
    public int OFF_Id { get; set; }
    public int RCU_DEL_Id { get; set; }
    public int? RCU_SHI_Id { get; set; }
    public int? VHC_Id { get; set; }
    public int? EMP_Id { get; set; }
    public int? SCO_Id { get; set; }
    public decimal? Resource_Price { get; set; }

    public ResourceCredit()
    {
    }
    public ResourceCredit(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// Private, so only the DataRow constructor fills an instance.
    /// </summary>
    private void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        RCU_DEL_Id = (int)dr["RCU_DEL_Id"];
        RCU_SHI_Id = Util.CheckForNullableInteger(dr["RCU_SHI_Id"]);
        VHC_Id = Util.CheckForNullableInteger(dr["VHC_Id"]);
        EMP_Id = Util.CheckForNullableInteger(dr["EMP_Id"]);
        SCO_Id = Util.CheckForNullableInteger(dr["SCO_Id"]);
        Resource_Price = Util.CheckForNullableDecimal(dr["Resource_Price"]);
    }
}
