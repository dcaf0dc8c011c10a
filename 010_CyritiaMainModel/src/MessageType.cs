/*
 * Reads a message type row with its freight bill and package label flags. The constructor marks
 * the type active and sets MET_RET_Id to 0. Load replaces that id with the row value and throws on
 * DBNull.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class MessageType : ModelBase
{
    public int MET_Id { get; set; }
    public int MET_RET_Id { get; set; }
    public bool MET_FreightBill { get; set; }
    public bool MET_PackageLabel { get; set; }

    public MessageType()
    {
        IsActive = true;
        MET_RET_Id = 0;
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        MET_Id = (int)dr["MET_Id"];
        MET_RET_Id = (int)dr["MET_RET_Id"];
        MET_FreightBill = (bool)dr["MET_FreightBill"];
        MET_PackageLabel = (bool)dr["MET_PackageLabel"];
    }
}
