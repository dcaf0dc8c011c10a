/*
 * Describes one notification request and its list of selections. Load first takes OFF_Id and
 * NOR_Id through LoadAsSearchResult, then reads XXX_Id, a type string, an optional IsPackageScan
 * flag and the NOR_ columns. Selections starts as an empty list, and Load never touches it.
 */
using System.Data;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

public class NotificationRequest : ModelBase
{
    public string NotificationRequestType { get; set; }
    /// <summary>
    /// The bool? type lets a missing value in the row stay distinct from false.
    /// </summary>
    public bool? IsPackageScan { get; set; }
    public int XXX_Id { get; set; }
    public int NOR_Id { get; set; }
    public int NOR_DEL_Id { get; set; }
    public int NOR_NOT_Id { get; set; }
    public int NOR_NOP_Id { get; set; }
    public int NOR_MET_Id { get; set; }
    public int NOR_NOE_Id { get; set; }
    public int NOR_NOG_Id { get; set; }
    public int NOR_REP_Id { get; set; }
    public int NOR_REP_Id_FreightBill { get; set; }
    public int NOR_REP_Id_PackageLabel { get; set; }
    public string NOR_Address { get; set; }
    public bool NOR_ManualAddress { get; set; }
    public bool NOR_AttachFreightBill { get; set; }
    public bool NOR_AttachPackageLabels { get; set; }
    public bool NOR_CopiedFromConsolidationChild { get; set; }
    public List<NotificationRequestSelection> Selections { get; set; }

    public NotificationRequest()
    {
        NOR_Address = string.Empty;
        Selections = [];
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        NOR_Id = (int)dr["NOR_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);

        XXX_Id = (int)dr["XXX_Id"];
        // The type string comes from a column named "type", not a NOR_ column, so the DataRow must
        // carry a column with exactly that name.
        NotificationRequestType = (string)dr["type"];
        IsPackageScan = Util.CheckForNullableBool(dr["IsPackageScan"]);
        NOR_DEL_Id = (int)dr["NOR_DEL_Id"];
        NOR_NOT_Id = (int)dr["NOR_NOT_Id"];
        // NOP, MET and the three REP ids may be null in the row. The DEL, NOT, NOE and NOG ids are
        // cast directly and must be non-null.
        NOR_NOP_Id = Util.CheckForNullInteger(dr["NOR_NOP_Id"]);
        NOR_MET_Id = Util.CheckForNullInteger(dr["NOR_MET_Id"]);
        NOR_NOE_Id = (int)dr["NOR_NOE_Id"];
        NOR_NOG_Id = (int)dr["NOR_NOG_Id"];
        NOR_REP_Id = Util.CheckForNullInteger(dr["NOR_REP_Id"]);
        NOR_REP_Id_FreightBill = Util.CheckForNullInteger(dr["NOR_REP_Id_FreightBill"]);
        NOR_REP_Id_PackageLabel = Util.CheckForNullInteger(dr["NOR_REP_Id_PackageLabel"]);
        // NOR_Address is cast directly, so a DBNull address throws rather than keeping the
        // constructor's empty string.
        NOR_Address = (string)dr["NOR_Address"];
        NOR_ManualAddress = (bool)dr["NOR_ManualAddress"];
        NOR_AttachFreightBill = (bool)dr["NOR_AttachFreightBill"];
        NOR_AttachPackageLabels = (bool)dr["NOR_AttachPackageLabels"];
        NOR_CopiedFromConsolidationChild = (bool)dr["NOR_CopiedFromConsolidationChild"];
    }
}
