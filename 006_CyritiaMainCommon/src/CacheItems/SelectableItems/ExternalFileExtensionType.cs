/*
 * Wraps one cached external file extension type row. Load copies its office, id and name columns
 * into the base Id and Name. GetAll and GetSingle call GetExternalFileExtensionTypes with 0 or the
 * requested id.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached external file extension type of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class ExternalFileExtensionType : SelectableItem
    {

        public int EFT_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("EFT_Id"); } } }
        public string EFT_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("EFT_Name"); } } }

        public override void Load(DataRow dr)
        {
            // The office and id columns are unboxed with direct casts, so both must hold non-null
            // ints; only the name passes through Util.CheckForNullString.
            OFF_Id = (int)dr["OFF_Id"];
            EFT_Id = (int)dr["EFT_Id"];
            EFT_Name = Util.CheckForNullString(dr["EFT_Name"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetExternalFileExtensionTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetExternalFileExtensionTypes(OFF_Id, id);
        }
    }
}
