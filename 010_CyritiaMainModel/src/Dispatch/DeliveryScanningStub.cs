/*
 * A reduced delivery that keeps DEL_Id, DEL_Changed, the scanning-stub counter and four
 * scan-related lists. It implements IDeliveryScanningStubData, as Delivery does. Load reads only
 * the three scalar columns plus OFF_Id, and the lists start empty through property initializers
 * that Load never changes.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class DeliveryScanningStub : ModelBase, IDeliveryScanningStubData
{
    public int DEL_Id { get; set; }
    public DateTime DEL_Changed { get; set; }
    /// <summary>
    /// Load's (byte) cast requires the column to arrive as a tinyint, and the counter ranges from 0
    /// to 255.
    /// </summary>
    public byte DEL_ScanningStubsUpdateCounter { get; set; }
    public List<FreightBillScan> FreightBillScans { get; set; } = [];
    public List<PackageScan> PackageScans { get; set; } = [];
    public List<PackageStub> PackagesStubs { get; set; } = [];
    public List<LoadCarrierScan> LoadCarrierScans { get; set; } = [];

    public DeliveryScanningStub()
        : base()
    {
    }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        DEL_Id = (int)dr["DEL_Id"];
        DEL_Changed = (DateTime)dr["DEL_Changed"];
        DEL_ScanningStubsUpdateCounter = (byte)dr["DEL_ScanningStubsUpdateCounter"];
    }
}
