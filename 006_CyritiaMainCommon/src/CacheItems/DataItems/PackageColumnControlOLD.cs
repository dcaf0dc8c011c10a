/*
 * Holds one cached package grid column entry of an office. Load copies the office id and PGC_Id
 * from a row. The GetAll overloads fetch the rows from the server cache, passing either 0 or the
 * id taken from a parent key as the second argument. GetSingle runs no query and returns null.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Package grid column of the settings stored before the package column control cache; loaded
    /// per package setting from the rows the server cache returns.
    /// </summary>
    public class PackageColumnControlOLD : DataItem
    {
        protected readonly IPackageSetting _packageSettingDataSource;
        protected readonly ICache _cache;

        /// <summary>
        /// Writes through to the base Id and raises PGC_Id only when the value differs, so
        /// reloading the same row raises nothing.
        /// </summary>
        public int PGC_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PGC_Id"); } } }

        public override void Load(DataRow dr)
        {
            // These are direct unboxing casts, so a DBNull or a missing column makes Load throw.
            OFF_Id = (int)dr["OFF_Id"];
            PGC_Id = (int)dr["PGC_Id"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPackageColumnControlsOld(OFF_Id, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            return cacheDataSource.GetPackageColumnControlsOld(OFF_Id, Util.GetIdFromKey(parentKey));
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return null;
        }

        public PackageColumnControlOLD(IPackageSetting packageSettingDataSource, ICache cache)
        {
            _packageSettingDataSource = packageSettingDataSource;
            _cache = cache;
        }
    }
}
