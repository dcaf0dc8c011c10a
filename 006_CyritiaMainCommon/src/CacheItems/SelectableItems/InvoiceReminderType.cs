/*
 * Holds one invoice reminder type of an office with an id, a name and a description. GetAll or
 * GetSingle fetches the rows from the server cache, and Load copies one row into the properties,
 * whose private setters raise OnPropertyChanged only when the value changes.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached invoice reminder type of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class InvoiceReminderType : SelectableItem
    {
        private string _IRT_Descr;

        public int IRT_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("IRT_Id"); } } }
        public string IRT_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("IRT_Name"); } } }
        public string IRT_Descr { get { return _IRT_Descr; } private set { if (_IRT_Descr != value) { _IRT_Descr = value; OnPropertyChanged("IRT_Descr"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            IRT_Id = (int)dr["IRT_Id"];
            // Name and description go through Util.CheckForNullString rather than a string cast,
            // which would throw on DBNull. The office and type ids are cast directly and must be
            // non-null.
            IRT_Name = Util.CheckForNullString(dr["IRT_Name"]);
            IRT_Descr = Util.CheckForNullString(dr["IRT_Descr"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetInvoiceReminderTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetInvoiceReminderTypes(OFF_Id, id);
        }
    }
}
