/*
 * Wraps one manual row of an invoice. Unlike the read-only wrappers next to it, every property
 * here both reads and writes the corresponding field of the wrapped model. Row amounts come in
 * standard and customer currency pairs, next to descriptive and tax fields and a customer
 * reference. Nothing is computed or checked in this class; values pass through unchanged. The
 * constructor builds the Key from OFF_Id and IRM_Id, and Header must be set by the code that
 * attaches the row to its invoice header.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class ManualRow : IKeyProvider
    {
        public Header Header;

        /// <summary>
        /// Private and readonly, but every setter below writes into this model object.
        /// </summary>
        private readonly Cyritia.Main.Model.ReportData.Invoices.ManualRow _model;

        /// <summary>
        /// Changing OFF_Id or IRM_Id after construction updates the model but not Key, which keeps
        /// the values read in the constructor.
        /// </summary>
        public int OFF_Id
        {
            get
            {
                return _model.OFF_Id;
            }
            set
            {
                _model.OFF_Id = value;
            }
        }
        public int IRM_Id
        {
            get
            {
                return _model.IRM_Id;
            }
            set
            {
                _model.IRM_Id = value;
            }
        }
        public int IRM_INH_Id
        {
            get
            {
                return _model.IRM_INH_Id;
            }
            set
            {
                _model.IRM_INH_Id = value;
            }
        }
        public int IRM_INI_Id
        {
            get
            {
                return _model.IRM_INI_Id;
            }
            set
            {
                _model.IRM_INI_Id = value;
            }
        }
        public string IRM_Descr
        {
            get
            {
                return _model.IRM_Descr;
            }
            set
            {
                _model.IRM_Descr = value;
            }
        }
        /// <summary>
        /// Quantity, unit prices, amounts and taxes are stored independently. Setting one does not
        /// recompute another, so a caller that changes the unit price or quantity must also set the
        /// matching amount and tax.
        /// </summary>
        public decimal IRM_UnitQuantity
        {
            get
            {
                return _model.IRM_UnitQuantity;
            }
            set
            {
                _model.IRM_UnitQuantity = value;
            }
        }
        public decimal IRM_UnitPrice_Standard
        {
            get
            {
                return _model.IRM_UnitPrice_Standard;
            }
            set
            {
                _model.IRM_UnitPrice_Standard = value;
            }
        }
        public decimal IRM_UnitPrice_Customer
        {
            get
            {
                return _model.IRM_UnitPrice_Customer;
            }
            set
            {
                _model.IRM_UnitPrice_Customer = value;
            }
        }
        public decimal IRM_Amount_Standard
        {
            get
            {
                return _model.IRM_Amount_Standard;
            }
            set
            {
                _model.IRM_Amount_Standard = value;
            }
        }
        public decimal IRM_Amount_Customer
        {
            get
            {
                return _model.IRM_Amount_Customer;
            }
            set
            {
                _model.IRM_Amount_Customer = value;
            }
        }
        public decimal IRM_Tax_Standard
        {
            get
            {
                return _model.IRM_Tax_Standard;
            }
            set
            {
                _model.IRM_Tax_Standard = value;
            }
        }
        public decimal IRM_Tax_Customer
        {
            get
            {
                return _model.IRM_Tax_Customer;
            }
            set
            {
                _model.IRM_Tax_Customer = value;
            }
        }
        /// <summary>
        /// Held separately from TAX_TaxRate below; this class does not keep the two equal.
        /// </summary>
        public decimal IRM_TaxRate
        {
            get
            {
                return _model.IRM_TaxRate;
            }
            set
            {
                _model.IRM_TaxRate = value;
            }
        }
        public string INI_Name
        {
            get
            {
                return _model.INI_Name;
            }
            set
            {
                _model.INI_Name = value;
            }
        }
        public string INI_Descr
        {
            get
            {
                return _model.INI_Descr;
            }
            set
            {
                _model.INI_Descr = value;
            }
        }
        /// <summary>
        /// The tax id, rate, name and code are stored fields, with no cache lookup, unlike
        /// HeaderTax, which resolves names from the cache.
        /// </summary>
        public int TAX_Id
        {
            get
            {
                return _model.TAX_Id;
            }
            set
            {
                _model.TAX_Id = value;
            }
        }

        public decimal TAX_TaxRate
        {
            get
            {
                return _model.TAX_TaxRate;
            }
            set
            {
                _model.TAX_TaxRate = value;
            }
        }
        public string TAX_Name
        {
            get
            {
                return _model.TAX_Name;
            }
            set
            {
                _model.TAX_Name = value;
            }
        }
        public string TAX_Code
        {
            get
            {
                return _model.TAX_Code;
            }
            set
            {
                _model.TAX_Code = value;
            }
        }
        public string INH_Reference_Customer
        {
            get
            {
                return _model.INH_Reference_Customer;
            }
            set
            {
                _model.INH_Reference_Customer = value;
            }
        }

        public ManualRow(Cyritia.Main.Model.ReportData.Invoices.ManualRow model)
        {
            _model = model;

            // Runs after _model is assigned because both key parts are read from it; a null model
            // throws NullReferenceException.
            this.Key = new Key(OFF_Id, IRM_Id);
        }

        public Key Key { get; init; }
    }
}
