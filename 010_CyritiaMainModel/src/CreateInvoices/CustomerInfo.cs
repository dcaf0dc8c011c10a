/*
 * Maps one customer row from a DataRow onto typed properties, with OFF_Id stored in the inherited
 * ModelBase field.
 */
using System.Data;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model.CreateInvoices;

public class CustomerInfo : ModelBase
{
    public int CUS_Id { get; set; }

    public int CUS_CII_Id { get; set; }

    public int CUS_IPC_Id { get; set; }

    public int CUS_INT_Id { get; set; }

    public string CUS_CustomerCode { get; set; }

    public string CUS_Name { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        CUS_Id = (int)dr["CUS_Id"];
        // Only these three link columns go through Util helpers; the direct casts around them
        // throw on DBNull or on a value of another type.
        CUS_CII_Id = Util.CheckForNullInteger(dr["CUS_CII_Id"]);
        CUS_IPC_Id = Util.CheckForNullInteger(dr["CUS_IPC_Id"]);
        CUS_INT_Id = Util.CheckForNullInteger(dr["CUS_INT_Id"]);
        CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
        CUS_Name = (string)dr["CUS_Name"];
    }
}
