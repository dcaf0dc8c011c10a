/*
 * Caches one mobile data setting key with a name and a description. GetAll or GetSingle fetches
 * the DataSet from the server cache interface, and Load reads one DataRow.
 */
using System.Data;

using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class MobileDataSettingKey : SelectableItem
    {
        private string _MSK_Descr;

        #region Properties

        public int MSK_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(MSK_Id)); } } }
        public string MSK_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(MSK_Name)); } } }
        /// <summary>
        /// The incoming value is first replaced by GetTerminologyIfExists, and both the comparison
        /// and the stored text use that result. A load that yields the same text therefore raises
        /// no notification.
        /// </summary>
        public string MSK_Descr { get => _MSK_Descr; private set { value = GetTerminologyIfExists(value); if (_MSK_Descr != value) { _MSK_Descr = value; OnPropertyChanged(nameof(MSK_Descr)); } } }

        #endregion

        #region Methods

        #region CRUD

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetMobileDataSettingKeys(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetMobileDataSettingKeys(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            MSK_Id = (int)dr["MSK_Id"];
            MSK_Name = (string)dr["MSK_Name"];
            MSK_Descr = (string)dr["MSK_Descr"];
        }

        #endregion

        #endregion
    }
}
