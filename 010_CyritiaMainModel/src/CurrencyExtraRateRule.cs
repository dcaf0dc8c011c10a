/*
 * Holds one rate rule under the extra rate named by CRR_CER_Id, with seven optional integer ids
 * and its own rate, loaded from a DataRow.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class CurrencyExtraRateRule : ModelBase
{
    public int CRR_Id { get; set; }
    public int CRR_CER_Id { get; set; }
    public int CRR_PLI_Id { get; set; }
    public int CRR_PST_Id { get; set; }
    public int CRR_PVT_Id { get; set; }
    public int CRR_PCC_Id { get; set; }
    public int CRR_COU_Id_Sender { get; set; }
    public int CRR_COU_Id_Receiver { get; set; }
    public int CRR_CUS_Id { get; set; }
    public decimal CRR_Rate { get; set; }

    public CurrencyExtraRateRule()
    {
        // An unloaded rule has 0 in all seven optional ids.
        CRR_PLI_Id = 0;
        CRR_PST_Id = 0;
        CRR_PVT_Id = 0;
        CRR_PCC_Id = 0;
        CRR_COU_Id_Sender = 0;
        CRR_COU_Id_Receiver = 0;
        CRR_CUS_Id = 0;
    }

    public void Load(DataRow dr)
    {
        // OFF_Id, CRR_Id, CRR_CER_Id and CRR_Rate are cast directly, so DBNull or another type
        // there throws InvalidCastException; the seven optional ids go through
        // Util.CheckForNullInteger instead.
        OFF_Id = (int)dr["OFF_Id"];
        CRR_Id = (int)dr["CRR_Id"];
        CRR_CER_Id = (int)dr["CRR_CER_Id"];
        CRR_PLI_Id = Util.CheckForNullInteger(dr["CRR_PLI_Id"]);
        CRR_PST_Id = Util.CheckForNullInteger(dr["CRR_PST_Id"]);
        CRR_PVT_Id = Util.CheckForNullInteger(dr["CRR_PVT_Id"]);
        CRR_PCC_Id = Util.CheckForNullInteger(dr["CRR_PCC_Id"]);
        CRR_COU_Id_Sender = Util.CheckForNullInteger(dr["CRR_COU_Id_Sender"]);
        CRR_COU_Id_Receiver = Util.CheckForNullInteger(dr["CRR_COU_Id_Receiver"]);
        CRR_CUS_Id = Util.CheckForNullInteger(dr["CRR_CUS_Id"]);
        CRR_Rate = (decimal)dr["CRR_Rate"];
    }
}
