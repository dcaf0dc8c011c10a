/*
 * Wraps one currency-extra record of an invoice so report code can read it. Each property reads
 * straight from the wrapped model and nothing is computed here. The constructor builds a Key from
 * OFF_Id and IHC_Id, so the item can be matched through IKeyProvider. Header is left unset by the
 * constructor and must be assigned by the code that links this item to its invoice header.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class HeaderCurrencyExtra : IKeyProvider
    {
        public Header Header;

        /// <summary>
        /// Source of every property below; it is public and not readonly, so it can be swapped
        /// after construction.
        /// </summary>
        public Cyritia.Main.Model.ReportData.Invoices.HeaderCurrencyExtra _model;

        public int OFF_Id
        {
            get
            {
                return _model.OFF_Id;
            }
        }
        public int IHC_Id
        {
            get
            {
                return _model.IHC_Id;
            }
        }
        public int IHC_INH_Id
        {
            get
            {
                return _model.IHC_INH_Id;
            }
        }
        public string TAX_Code
        {
            get
            {
                return _model.TAX_Code;
            }
        }
        public string TAX_Name
        {
            get
            {
                return _model.TAX_Name;
            }
        }
        public decimal IHC_TaxRate
        {
            get
            {
                return _model.IHC_TaxRate;
            }
        }
        public decimal IHC_CurrencyExtraRate
        {
            get
            {
                return _model.IHC_CurrencyExtraRate;
            }
        }
        public decimal IHC_Amount_Standard
        {
            get
            {
                return _model.IHC_Amount_Standard;
            }
        }
        public decimal IHC_Amount_Customer
        {
            get
            {
                return _model.IHC_Amount_Customer;
            }
        }

        public HeaderCurrencyExtra(Cyritia.Main.Model.ReportData.Invoices.HeaderCurrencyExtra model)
        {
            _model = model;

            // This must come after _model is assigned, because OFF_Id and IHC_Id read from it; a
            // null model makes this line throw NullReferenceException. Key is not rebuilt if
            // _model is replaced later.
            this.Key = new Key(OFF_Id, IHC_Id);
        }

        public Key Key { get; init; }
    }
}
