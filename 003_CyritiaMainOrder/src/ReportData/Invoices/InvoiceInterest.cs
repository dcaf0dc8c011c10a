/*
 * Wraps one interest record of an invoice as a read-only view. Its properties return the model's
 * values unchanged. Next to the record's own id, invoice id, amounts, rate, day count and date
 * range, it carries a second invoice id with that invoice's number and its invoice, maturity and
 * value dates; these are the _Referer fields. Dates are NodaTime LocalDate values. The constructor
 * builds the Key from OFF_Id and IIN_Id, and Header must be set by the code that attaches the
 * record to its invoice header.
 */
using NodaTime;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class InvoiceInterest : IKeyProvider
    {
        public Header Header;

        /// <summary>
        /// Private and readonly, so unlike some sibling wrappers the model cannot be swapped after
        /// construction.
        /// </summary>
        private readonly Cyritia.Main.Model.ReportData.Invoices.InvoiceInterest _model;

        public int OFF_Id
        {
            get
            {
                return _model.OFF_Id;
            }
        }
        public int IIN_Id
        {
            get
            {
                return _model.IIN_Id;
            }
        }
        public int IIN_INH_Id
        {
            get
            {
                return _model.IIN_INH_Id;
            }
        }
        public int IIN_INH_Id_Referer
        {
            get
            {
                return _model.IIN_INH_Id_Referer;
            }
        }
        public decimal IIN_Amount_Standard
        {
            get
            {
                return _model.IIN_Amount_Standard;
            }
        }
        public decimal IIN_Amount_Customer
        {
            get
            {
                return _model.IIN_Amount_Customer;
            }
        }
        public decimal IIN_InterestRate
        {
            get
            {
                return _model.IIN_InterestRate;
            }
        }
        /// <summary>
        /// Returned as stored; it is not computed from IIN_FromDate and IIN_UntilDate here, so the
        /// two can disagree if the model does.
        /// </summary>
        public int IIN_Days
        {
            get
            {
                return _model.IIN_Days;
            }
        }
        /// <summary>
        /// Comes straight from the model like every other amount; nothing here computes interest
        /// from the rate, days or remaining amount.
        /// </summary>
        public decimal IIN_RemainingAmount
        {
            get
            {
                return _model.IIN_RemainingAmount;
            }
        }
        public LocalDate IIN_FromDate
        {
            get
            {
                return _model.IIN_FromDate;
            }
        }
        public LocalDate IIN_UntilDate
        {
            get
            {
                return _model.IIN_UntilDate;
            }
        }
        public string INH_InvoiceNo_Referer
        {
            get
            {
                return _model.INH_InvoiceNo_Referer;
            }
        }
        public LocalDate INH_InvoiceDate_Referer
        {
            get
            {
                return _model.INH_InvoiceDate_Referer;
            }
        }
        public LocalDate INH_MaturityDate_Referer
        {
            get
            {
                return _model.INH_MaturityDate_Referer;
            }
        }
        public LocalDate INH_ValueDate_Referer
        {
            get
            {
                return _model.INH_ValueDate_Referer;
            }
        }

        public InvoiceInterest(Cyritia.Main.Model.ReportData.Invoices.InvoiceInterest model)
        {
            _model = model;

            // Needs _model already assigned, since both key parts read from it; a null model
            // throws NullReferenceException.
            this.Key = new Key(OFF_Id, IIN_Id);
        }

        public Key Key { get; init; }
    }
}
