/*
 * Maps one price service vehicle type row of an office onto the base Id and ParentId. It fetches
 * such rows from the server cache as a DataSet: all rows of an office, those under one parent key,
 * or one row by id.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached price service vehicle type of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class PriceServiceVehicleType : DataItem
    {

        public int PSV_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PSV_Id"); } } }
        /// <summary>
        /// PSV_PST_Id is stored in the base ParentId. Like PSV_Id, its private setter raises
        /// PropertyChanged only when the value differs, so reloading an unchanged row notifies
        /// nothing.
        /// </summary>
        public int PSV_PST_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("PSV_PST_Id"); } } }

        public override void Load(DataRow dr)
        {
            // Each column is unboxed with a direct cast, so a DBNull or non-int value in any of
            // them throws InvalidCastException.
            OFF_Id = (int)dr["OFF_Id"];
            PSV_Id = (int)dr["PSV_Id"];
            PSV_PST_Id = (int)dr["PSV_PST_Id"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPriceServiceVehicleTypes(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The id taken from parentKey becomes the second argument, and the id filter stays 0.
            return cacheDataSource.GetPriceServiceVehicleTypes(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetPriceServiceVehicleTypes(OFF_Id, 0, id);
        }
    }
}
