/*
 * Maps one container type row of an office onto the base Id, Name, Code and Active slots. It
 * fetches such rows from the server cache, either all rows of an office or one row by id.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached container type of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class ContainerType : SelectableItem
    {

        public int COT_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("COT_Id"); } } }
        public string COT_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("COT_Name"); } } }
        public string COT_Code { get { return Code; } private set { if (Code != value) { Code = value; OnPropertyChanged("COT_Code"); } } }
        /// <summary>
        /// COT_Active exposes the base Active flag under its column name and, like the others,
        /// notifies only on a change.
        /// </summary>
        public bool COT_Active { get { return Active; } private set { if (Active != value) { Active = value; OnPropertyChanged("COT_Active"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            COT_Id = (int)dr["COT_Id"];
            // Name and code use ToString, so a DBNull becomes an empty string instead of throwing.
            COT_Name = dr["COT_Name"].ToString();
            COT_Code = dr["COT_Code"].ToString();
            // The active flag is a direct bool cast, so it throws InvalidCastException on DBNull,
            // as do the two id casts above.
            COT_Active = (bool)dr["COT_Active"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetContainerTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetContainerTypes(OFF_Id, id);
        }
    }
}
