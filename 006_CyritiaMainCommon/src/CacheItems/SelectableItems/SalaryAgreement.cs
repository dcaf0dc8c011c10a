/*
 * Wraps one cached salary agreement row of an office as a selectable item. The id, name, active
 * and default flags are kept in the base class, while the description has its own backing field.
 * Load reads one DataRow; GetAll and GetSingle fetch the DataSet, GetAll passing 0 where GetSingle
 * passes the id.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached salary agreement of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class SalaryAgreement : SelectableItem
    {
        /// <summary>
        /// Backing field for SAA_Descr only, since the base class has no slot for a description.
        /// </summary>
        private string _SAA_Descr;

        public int SAA_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("SAA_Id"); } } }
        public string SAA_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("SAA_Name"); } } }
        public string SAA_Descr { get { return _SAA_Descr; } private set { if (_SAA_Descr != value) { _SAA_Descr = value; OnPropertyChanged("SAA_Descr"); } } }
        public bool SAA_Active { get { return Active; } private set { if (Active != value) { Active = value; OnPropertyChanged("SAA_Active"); } } }
        public bool SAA_Default { get { return Default; } private set { if (Default != value) { Default = value; OnPropertyChanged("SAA_Default"); } } }

        /// <summary>
        /// The two string columns go through Util.CheckForNullString, while OFF_Id, SAA_Id and both
        /// flags are cast directly and throw InvalidCastException if the row holds DBNull there.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SAA_Id = (int)dr["SAA_Id"];
            SAA_Name = Util.CheckForNullString(dr["SAA_Name"]);
            SAA_Descr = Util.CheckForNullString(dr["SAA_Descr"]);
            SAA_Active = (bool)dr["SAA_Active"];
            SAA_Default = (bool)dr["SAA_Default"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetSalaryAgreements(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetSalaryAgreements(OFF_Id, id);
        }
    }
}
