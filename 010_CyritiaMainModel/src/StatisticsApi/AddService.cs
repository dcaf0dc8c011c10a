using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// One added-service row of a shipment in a statistics result, with its keys.
    /// </summary>
    public class AddService
    {
        public int PAS_Id { get; set; }
        public int SHI_Id { get; set; }

        public AddService()
        { }

        public AddService(DataRow dr)
        {
            PAS_Id = Util.CheckForNullInteger(dr["PAS_Id"]);
            SHI_Id = Util.CheckForNullInteger(dr["SHI_Id"]);
        }
    }
}
