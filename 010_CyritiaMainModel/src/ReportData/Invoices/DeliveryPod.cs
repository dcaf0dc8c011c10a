/*
 * Holds one POD row of a delivery with its type name, time, texts and signature, plus a list of
 * PDA_DEA ids gathered from each row passed to Load.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryPod
{
    public int OFF_Id;
    public int POD_Id;
    public int POD_DEL_Id;
    public string POT_Name;
    public string POD_Name;
    public string POD_Descr;
    public string POD_Comment;
    public string POD_Signature;
    public DateTime POD_DateTime { get; set; }

    public List<int> PDA_DEA_Ids = [];

    public DeliveryPod()
    {
    }

    public DeliveryPod(DataRow dr)
    {
        Load(dr);
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        POD_Id = (int)dr["POD_Id"];
        POD_DEL_Id = (int)dr["POD_DEL_Id"];
        // A zero id is not added. Each Load call overwrites the scalar fields but appends to
        // PDA_DEA_Ids, so loading several rows of one POD into the same instance collects all
        // their ids.
        int PDA_DEA_Id = Util.CheckForNullInteger(dr["PDA_DEA_Id"]);
        if (PDA_DEA_Id != 0)
        {
            PDA_DEA_Ids.Add(PDA_DEA_Id);
        }

        POT_Name = (string)dr["POT_Name"];
        POD_DateTime = Util.CheckForNullDate(dr["POD_DateTime"]);
        POD_Name = (string)dr["POD_Name"];
        POD_Descr = (string)dr["POD_Descr"];
        POD_Comment = (string)dr["POD_Comment"];
        POD_Signature = (string)dr["POD_Signature"];
    }
}
