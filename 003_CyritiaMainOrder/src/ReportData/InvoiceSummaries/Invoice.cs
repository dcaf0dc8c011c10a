/*
 * Read-only view of one invoice-summary model row, keyed by office id and invoice-header id. Most
 * properties read the stored model each time. IPT_Name goes through TerminologyProvider first.
 * Total, Paid and Remaining return the standard-currency amounts, not the customer-currency ones.
 * Overdue compares the maturity date with today's local date, and InvoiceList.AddInvoice assigns
 * the Summary back-reference.
 */
#region Using Directives

using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;

#endregion

namespace Cyritia.Main.Order.ReportData.InvoiceSummaries
{
    public class Invoice : IKeyProvider
    {
        private readonly Cyritia.Main.Model.ReportData.InvoiceSummaries.Invoice _model;

        public Invoice(Cyritia.Main.Model.ReportData.InvoiceSummaries.Invoice model)
        {
            _model = model;

            // _model must be assigned before this line, because OFF_Id and INH_Id read from it.
            Key = new Key(OFF_Id, INH_Id);
        }

        public int OFF_Id => _model.OFF_Id;
        public int INH_Id => _model.INH_Id;
        public int IRT_Id => _model.IRT_Id;
        /// <summary>
        /// The terminology lookup runs again on every read.
        /// </summary>
        public string IPT_Name => TerminologyProvider.GetTerminology(_model.IPT_Name);
        public string CUR_Code_Customer => _model.CUR_Code_Customer;
        public string CUR_Code_Standard => _model.CUR_Code_Standard;
        public int INH_InvoiceNo => _model.INH_InvoiceNo;
        public NodaTime.LocalDate? INH_InvoiceDate => _model.INH_InvoiceDate;
        public NodaTime.LocalDate? INH_MaturityDate => _model.INH_MaturityDate;
        public NodaTime.LocalDate? INH_Payed => _model.INH_Payed;
        public decimal Total_Standard => _model.Total_Standard;
        public decimal Paid_Standard => _model.Paid_Standard;
        public decimal Remaining_Standard => _model.Remaining_Standard;
        public decimal Total_Customer => _model.Total_Customer;
        public decimal Paid_Customer => _model.Paid_Customer;
        public decimal Remaining_Customer => _model.Remaining_Customer;

        /// <summary>
        /// Nothing in this class assigns this, so it stays null unless set from outside.
        /// </summary>
        public ComparisonContainer IsReminderType;

        #region Methods

        #endregion //Methods

        #region Properties

        public decimal Total => Total_Standard;
        
        public decimal Paid => Paid_Standard;
        
        public decimal Remaining => Remaining_Standard;
        
        public Summary Summary { get; set; }

        public bool Overdue
        {
            get
            {
                // A null maturity date is never overdue. A due date equal to today is not overdue
                // either; it has to be strictly earlier. For example, a due date of yesterday
                // gives true.
                return INH_MaturityDate != null && INH_MaturityDate < Time.TodayLocalDate;
            }
        }
        
        public Key Key { get; init; }
        #endregion //Properties

        #region Nested Classes

        public class ComparisonContainer
        {
            /// <summary>
            /// True only when id equals CompareValue. With CompareValue 2, this[2] is true and
            /// this[3] is false.
            /// </summary>
            public bool this[int id] => System.Convert.ToBoolean(id == CompareValue);

            public int CompareValue;

            /// <summary>
            /// The parameterless form compares against 0.
            /// </summary>
            public ComparisonContainer()
            {
                CompareValue = 0;
            }

            public ComparisonContainer(int _compareValue)
            {
                CompareValue = _compareValue;
            }
        }

        #endregion //Nested Classes
    }
}
