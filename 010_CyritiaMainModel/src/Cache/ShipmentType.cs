/*
 * Cache item for a shipment type that reads only STY_Id and STY_Name, where Load delegates to
 * LoadAsSearchResult and no office or active flag is set.
 */
using System.Data;
namespace Cyritia.Main.Model.Cache
{
    public class ShipmentType : CacheItemModelBase
    {

        public ShipmentType() { }

        public ShipmentType(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            Id = (Int32)dr["STY_Id"];
            Name = (string)dr["STY_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
