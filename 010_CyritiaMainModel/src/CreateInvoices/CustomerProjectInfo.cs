/*
 * Maps one customer-project row onto typed properties; apart from OFF_Id, every column is read
 * through a Util helper rather than a direct cast, CPR_Id included.
 */
using System.Data;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model.CreateInvoices;

public class CustomerProjectInfo : ModelBase
{
    public int CPR_Id { get; set; }

    public int CPR_CII_Id { get; set; }

    public int CPR_IPC_Id { get; set; }

    public string CPR_Name { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        CPR_Id = Util.CheckForNullInteger(dr["CPR_Id"]);
        CPR_CII_Id = Util.CheckForNullInteger(dr["CPR_CII_Id"]);
        CPR_IPC_Id = Util.CheckForNullInteger(dr["CPR_IPC_Id"]);
        CPR_Name = Util.CheckForNullableString(dr["CPR_Name"]);
    }
}
