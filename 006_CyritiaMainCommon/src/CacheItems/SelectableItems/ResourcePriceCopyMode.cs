using System.Data;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// In this class are container properties for Resource Price Copy Modes.
    /// It is extended from the class SelectableItem.
    /// </summary>
    public class ResourcePriceCopyMode : CacheItems.Implementation.SelectableItem
    {
        /// <summary>
        /// Id and Name map onto the base SelectableItem fields, so lookups and display lists see
        /// the copy mode through those.
        /// </summary>
        public int RPC_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("RPC_Id");
                }
            }
        }

        public string RPC_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("RPC_Name");
                }
            }
        }

        /// <summary>
        /// Gets all data for Resource Price Copy Modes ordered by Id from the Server. Implemented from CacheCollections
        /// </summary>
        /// <param name="cacheDataSource">Container of cached data.</param>
        /// <param name="OFF_Id">Contains Office Id</param>
        /// <returns></returns>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Id 0 requests all copy modes of the office, which the server returns ordered by Id.
            return cacheDataSource.GetResourcePriceCopyModes(OFF_Id, 0);
        }

        /// <summary>
        /// Gets property data for Resource Price Copy Modes by id from the Server. Implemented from CacheCollections
        /// </summary>
        /// <param name="cacheDataSource">Container of cached data.</param>
        /// <param name="OFF_Id">Contains Office Id</param>
        /// <param name="id">Contais Id of Resource Price Copy Modes</param>
        /// <returns>property data for Ressource</returns>
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetResourcePriceCopyModes(OFF_Id, id);
        }

        /// <summary>
        /// Loads DataRow Properties.
        /// </summary>
        /// <param name="dr">DataRow variable.</param>
        public override void Load(DataRow dr)
        {
            RPC_Id = (int)dr["RPC_Id"];
            // Direct cast: a null name in the row throws instead of leaving the name empty.
            RPC_Name = (string)dr["RPC_Name"];
        }
    }
}
