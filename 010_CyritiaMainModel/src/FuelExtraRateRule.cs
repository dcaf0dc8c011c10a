/*
 * Maps a fuel extra rate rule row onto an object. The rule's own id, its parent rate id and the
 * rate are cast directly. The seven optional criteria ids pass through Util.CheckForNullInteger.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class FuelExtraRateRule : ModelBase
{
    public int FRR_Id { get; set; }
    public int FRR_FER_Id { get; set; }
    public int FRR_PLI_Id { get; set; }
    public int FRR_PST_Id { get; set; }
    public int FRR_PVT_Id { get; set; }
    public int FRR_PCC_Id { get; set; }
    public int FRR_COU_Id_Sender { get; set; }
    public int FRR_COU_Id_Receiver { get; set; }
    public int FRR_CUS_Id { get; set; }
    public decimal FRR_Rate { get; set; }
    /// <summary>
    /// Every criteria id starts at 0, the same value an int field has by default.
    /// </summary>
    public FuelExtraRateRule()
    {
        FRR_PLI_Id = 0;
        FRR_PST_Id = 0;
        FRR_PVT_Id = 0;
        FRR_PCC_Id = 0;
        FRR_COU_Id_Sender = 0;
        FRR_COU_Id_Receiver = 0;
        FRR_CUS_Id = 0;
    }
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FRR_Id = (int)dr["FRR_Id"];
        FRR_FER_Id = (int)dr["FRR_FER_Id"];
        FRR_PLI_Id = Util.CheckForNullInteger(dr["FRR_PLI_Id"]);
        FRR_PST_Id = Util.CheckForNullInteger(dr["FRR_PST_Id"]);
        FRR_PVT_Id = Util.CheckForNullInteger(dr["FRR_PVT_Id"]);
        FRR_PCC_Id = Util.CheckForNullInteger(dr["FRR_PCC_Id"]);
        FRR_COU_Id_Sender = Util.CheckForNullInteger(dr["FRR_COU_Id_Sender"]);
        FRR_COU_Id_Receiver = Util.CheckForNullInteger(dr["FRR_COU_Id_Receiver"]);
        FRR_CUS_Id = Util.CheckForNullInteger(dr["FRR_CUS_Id"]);
        // FRR_Rate is a non-nullable decimal cast directly, so a rule row without a rate throws
        // InvalidCastException.
        FRR_Rate = (decimal)dr["FRR_Rate"];
    }
}
