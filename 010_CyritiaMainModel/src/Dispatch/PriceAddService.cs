/*
 * Models an added service line with a description and a quantity, filled from a DataRow. Load
 * first runs LoadAsSearchResult, which reads only OFF_Id, and then reads the remaining columns.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class PriceAddService : ModelBase
{
    public int PAS_Id { get; set; }
    public int PAS_DEL_Id { get; set; }
    public int PAS_SHI_Id { get; set; }
    public int PAS_PAT_Id { get; set; }
    public string PAS_Descr { get; set; }
    public decimal PAS_Quantity { get; set; }
    public int SCA_Id { get; set; }

    public PriceAddService()
    {
        PAS_Descr = string.Empty;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int) dr["OFF_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int) dr["OFF_Id"];
        PAS_Id = (int) dr["PAS_Id"];
        PAS_DEL_Id = (int) dr["PAS_DEL_Id"];
        PAS_SHI_Id = (int) dr["PAS_SHI_Id"];
        PAS_PAT_Id = (int) dr["PAS_PAT_Id"];
        PAS_Descr = (string) dr["PAS_Descr"];
        // The cast needs a boxed decimal. A boxed double such as 2.5 throws InvalidCastException,
        // and so does DBNull in this or any other directly cast column.
        PAS_Quantity = (decimal) dr["PAS_Quantity"];
        SCA_Id = Util.CheckForNullInteger(dr["SCA_Id"]);
    }
}
