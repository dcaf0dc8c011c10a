/*
 * Holds one invoice period of an office as a bindable item. GetAll or GetSingle asks the server
 * cache for a DataSet of period rows, and Load copies the columns of one DataRow into the
 * properties. Each property has a private setter that writes its backing field and raises
 * OnPropertyChanged only when the value differs, so loading the same row twice notifies nothing
 * the second time. The only constructor requires an ICache, which it keeps in a readonly field.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached invoice period of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class InvoicePeriod : SelectableItem
    {
        protected readonly ICache _cache;
        private int _INP_IPT_Id;
        private int _INP_REG_Id;
        private int _INP_PeriodNo;
        private LocalDate _INP_InvoiceFromDate;
        private LocalDate _INP_InvoiceUntilDate;
        private bool _INP_Complete;

        public int INP_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("INP_Id"); } } }
        public int INP_IPT_Id { get { return _INP_IPT_Id; } private set { if (_INP_IPT_Id != value) { _INP_IPT_Id = value; OnPropertyChanged("INP_IPT_Id"); } } }
        public int INP_REG_Id { get { return _INP_REG_Id; } private set { if (_INP_REG_Id != value) { _INP_REG_Id = value; OnPropertyChanged("INP_REG_Id"); } } }
        public int INP_PeriodNo { get { return _INP_PeriodNo; } private set { if (_INP_PeriodNo != value) { _INP_PeriodNo = value; OnPropertyChanged("INP_PeriodNo"); } } }
        public LocalDate INP_InvoiceFromDate { get { return _INP_InvoiceFromDate; } private set { if (_INP_InvoiceFromDate != value) { _INP_InvoiceFromDate = value; OnPropertyChanged("INP_InvoiceFromDate"); } } }
        public LocalDate INP_InvoiceUntilDate { get { return _INP_InvoiceUntilDate; } private set { if (_INP_InvoiceUntilDate != value) { _INP_InvoiceUntilDate = value; OnPropertyChanged("INP_InvoiceUntilDate"); } } }
        public bool INP_Complete { get { return _INP_Complete; } private set { if (_INP_Complete != value) { _INP_Complete = value; OnPropertyChanged("INP_Complete"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            INP_Id = (int)dr["INP_Id"];
            INP_IPT_Id = (int)dr["INP_IPT_Id"];
            // The region id and the two dates go through Util helpers instead of a direct cast. A
            // direct (int) cast of DBNull.Value throws InvalidCastException, as the other casts
            // here would on a null column.
            INP_REG_Id = Util.CheckForNullInteger(dr["INP_REG_Id"]);
            INP_PeriodNo = (int)dr["INP_PeriodNo"];
            INP_InvoiceFromDate = Util.CheckForNullLocalDate(dr["INP_InvoiceFromDate"]);
            INP_InvoiceUntilDate = Util.CheckForNullLocalDate(dr["INP_InvoiceUntilDate"]);
            // Uses Convert.ToBoolean rather than a cast, so a numeric column value converts as
            // well, with nonzero giving true.
            INP_Complete = Convert.ToBoolean(dr["INP_Complete"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passing 0 as the id asks for all periods of the office, so GetSingle called with id
            // 0 sends exactly this call.
            return cacheDataSource.GetInvoicePeriods(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetInvoicePeriods(OFF_Id, id);
        }

        public InvoicePeriod(ICache cache)
        {
            _cache = cache;
        }
    }
}
