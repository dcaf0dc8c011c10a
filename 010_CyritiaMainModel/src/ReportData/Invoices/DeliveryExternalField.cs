/*
 * Holds one named external value attached to a delivery, copied out of a DataRow by the
 * constructor through the private Load.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryExternalField
{
    public int OFF_Id { get; set; }
    public int DEF_Id { get; set; }
    public int DEF_DEL_Id { get; set; }
    public int DEF_SHI_Id { get; set; }
    public int DEF_PAC_Id { get; set; }
    public int DEF_EDT_Id { get; set; }
    public string DEF_Name { get; set; }
    public string DEF_Value { get; set; }

    public DeliveryExternalField()
    {
    }

    public DeliveryExternalField(DataRow dr)
    {
        Load(dr);
    }

    private void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DEF_Id = (int)dr["DEF_Id"];
        // The four link ids go through the integer null-check helper, while the name and value are
        // cast directly, so a DBNull in either of those throws InvalidCastException.
        DEF_DEL_Id = Util.CheckForNullInteger(dr["DEF_DEL_Id"]);
        DEF_SHI_Id = Util.CheckForNullInteger(dr["DEF_SHI_Id"]);
        DEF_PAC_Id = Util.CheckForNullInteger(dr["DEF_PAC_Id"]);
        DEF_EDT_Id = Util.CheckForNullInteger(dr["DEF_EDT_Id"]);
        DEF_Name = (string)dr["DEF_Name"];
        DEF_Value = (string)dr["DEF_Value"];
    }
}
