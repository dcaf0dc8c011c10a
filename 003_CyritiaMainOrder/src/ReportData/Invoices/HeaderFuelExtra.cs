/*
 * Wraps one fuel-extra record of an invoice for report code. Every property reads directly from
 * the wrapped model and none is computed here. The constructor derives the Key from OFF_Id and
 * IHF_Id for IKeyProvider matching. Header is not set by the constructor and must be assigned by
 * the code that attaches the item to its invoice header.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class HeaderFuelExtra : IKeyProvider
    {
        public Header Header;

        /// <summary>
        /// Public and writable, so it can be replaced after construction, but Key would keep the
        /// old values.
        /// </summary>
        public Cyritia.Main.Model.ReportData.Invoices.HeaderFuelExtra _model;

        public int OFF_Id
        {
            get
            {
                return _model.OFF_Id;
            }
        }
        public int IHF_Id
        {
            get
            {
                return _model.IHF_Id;
            }
        }
        public int IHF_INH_Id
        {
            get
            {
                return _model.IHF_INH_Id;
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
        public decimal IHF_TaxRate
        {
            get
            {
                return _model.IHF_TaxRate;
            }
        }
        public decimal IHF_FuelExtraRate
        {
            get
            {
                return _model.IHF_FuelExtraRate;
            }
        }
        public decimal IHF_Amount_Standard
        {
            get
            {
                return _model.IHF_Amount_Standard;
            }
        }
        public decimal IHF_Amount_Customer
        {
            get
            {
                return _model.IHF_Amount_Customer;
            }
        }

        public HeaderFuelExtra(Cyritia.Main.Model.ReportData.Invoices.HeaderFuelExtra model)
        {
            _model = model;

            // Must run after _model is set, since both key parts are read from it; a null model
            // throws NullReferenceException here.
            this.Key = new Key(OFF_Id, IHF_Id);
        }

        public Key Key { get; init; }
    }
}
