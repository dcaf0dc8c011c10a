/*
 * Holds one option assigned to a delivery together with the option's name, internet name, code,
 * description, order and two completion flags, copied out of a DataRow by the constructor.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryOption
{
    public int OFF_Id { get; set; }
    public int DDO_Id { get; set; }
    public int DDO_DEL_Id { get; set; }
    public int DDO_DEO_Id { get; set; }
    public string DEO_Name { get; set; }
    public string DEO_InternetName { get; set; }
    public string DEO_Code { get; set; }
    public string DEO_Descr { get; set; }
    public bool DEO_ExpectsCompletion { get; set; }
    public bool DDO_Completed { get; set; }
    public int DEO_Order { get; set; }

    public DeliveryOption()
    {
    }

    public DeliveryOption(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// All eleven columns are cast directly with no null check, so a DBNull in any of them, even
    /// the description, throws InvalidCastException.
    /// </summary>
    private void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DDO_Id = (int)dr["DDO_Id"];
        DDO_DEL_Id = (int)dr["DDO_DEL_Id"];
        DDO_DEO_Id = (int)dr["DDO_DEO_Id"];
        DEO_Name = (string)dr["DEO_Name"];
        DEO_InternetName = (string)dr["DEO_InternetName"];
        DEO_Code = (string)dr["DEO_Code"];
        DEO_Descr = (string)dr["DEO_Descr"];
        DEO_ExpectsCompletion = (bool)dr["DEO_ExpectsCompletion"];
        DDO_Completed = (bool)dr["DDO_Completed"];
        DEO_Order = (int)dr["DEO_Order"];
    }
}
