/*
 * Reads the additional services of one shipment through a stored procedure scoped by office; the
 * class adds only this query to its DatabaseAccess base.
 */
using Cyritia.Main.Model;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Dispatching
{
    /// <summary>
	/// Provides access to all data concerning Shipments.
	/// </summary>
    public class Shipment(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
    {
        public DataSet GetAddServices(int OFF_Id, int SHI_Id)
        {
            // OFF_Id and SHI_Id go as alternating name and value entries, and the procedure's
            // result comes back as a DataSet.
            return this.ExecuteDataSet(
                "k2_sw_shi_get_add_services",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "SHI_Id", SHI_Id }
                );
        }
    }
}
