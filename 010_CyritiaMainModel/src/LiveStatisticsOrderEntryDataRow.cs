/*
 * Reads one row of per-employee delivery counts; both columns are cast directly, so DBNull in
 * either throws.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class LiveStatisticsOrderEntryDataRow : ModelBase
{
    public string EMP_Name { get; set; }
    public int Deliveries { get; set; }

    public void Load(DataRow dr)
    {
        EMP_Name = (string)dr["EMP_Name"];
        Deliveries = (int)dr["Deliveries"];
    }
}
