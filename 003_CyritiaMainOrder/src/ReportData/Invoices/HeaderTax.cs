/*
 * Holds one tax line of an invoice. Its amounts are kept in both the standard and the customer
 * currency inside a model, and most properties read and write that model directly. Tax code, name
 * and description come from the cache's tax rate list, keyed by OFF_Id and TAX_Id, on every read.
 * Totals and exchange rates are derived from the stored price and tax amounts. Accounting filters
 * the linked Header's sales ledger items down to this tax. Only the model constructor sets Model
 * and Key; the other one leaves Model null, so any model-backed property would then throw.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class HeaderTax : IKeyProvider
    {
        protected readonly IAccountingRowHelperFactory _invoicesAccountingRowHelperFactory;
        protected readonly ICache _cache;
        /// <summary>
        /// Assigned only by the three-argument constructor; with the two-argument one it stays
        /// null.
        /// </summary>
        protected readonly Cyritia.Main.Model.ReportData.Invoices.HeaderTax Model = null!;

        public Header Header;

        public string TAX_Code
        {
            get
            {
                // A fresh cache lookup runs on every read; a null result throws when TAX_Code is
                // read, because the ! only quiets the compiler.
                TaxRate tr = _cache.TaxRates.GetSingle(OFF_Id, TAX_Id, true)!;

                return tr.TAX_Code;
            }
        }
        public string TAX_Name
        {
            get
            {
                TaxRate tr = _cache.TaxRates.GetSingle(OFF_Id, TAX_Id, true)!;

                return tr.TAX_Name;
            }
        }
        public string TAX_Descr
        {
            get
            {
                TaxRate tr = _cache.TaxRates.GetSingle(OFF_Id, TAX_Id, true)!;

                return tr.TAX_Descr;
            }
        }

        /// <summary>
        /// Setting OFF_Id writes into Model, but Key was built once in the constructor and is not
        /// updated.
        /// </summary>
        public int OFF_Id { get { return Model.OFF_Id; } set { Model.OFF_Id = value; } }
        public int IHT_INH_Id { get { return Model.IHT_INH_Id; } }
        public int TAX_Id { get { return Model.TAX_Id; } }
        public decimal IHT_TaxRate { get { return Model.IHT_TaxRate; } set { Model.IHT_TaxRate = value; } }
        public int IHT_CUR_Id_Standard { get { return Model.IHT_CUR_Id_Standard; } set { Model.IHT_CUR_Id_Standard = value; } }
        public int IHT_CUR_Id_Customer { get { return Model.IHT_CUR_Id_Customer; } set { Model.IHT_CUR_Id_Customer = value; } }
        public decimal IHT_Price_Standard { get { return Model.IHT_Price_Standard; } set { Model.IHT_Price_Standard = value; } }
        public decimal IHT_Tax_Standard { get { return Model.IHT_Tax_Standard; } set { Model.IHT_Tax_Standard = value; } }
        public decimal IHT_Price_Customer { get { return Model.IHT_Price_Customer; } set { Model.IHT_Price_Customer = value; } }
        public decimal IHT_Tax_Customer { get { return Model.IHT_Tax_Customer; } set { Model.IHT_Tax_Customer = value; } }
        public decimal FuelExtra_Standard { get { return Model.FuelExtra_Standard; } set { Model.FuelExtra_Standard = value; } }
        public decimal FuelExtra_Customer { get { return Model.FuelExtra_Customer; } set { Model.FuelExtra_Customer = value; } }
        public decimal FuelExtraTax_Standard { get { return Model.FuelExtraTax_Standard; } set { Model.FuelExtraTax_Standard = value; } }
        public decimal FuelExtraTax_Customer { get { return Model.FuelExtraTax_Customer; } set { Model.FuelExtraTax_Customer = value; } }
        public decimal CurrencyExtra_Standard { get { return Model.CurrencyExtra_Standard; } set { Model.CurrencyExtra_Standard = value; } }
        public decimal CurrencyExtra_Customer { get { return Model.CurrencyExtra_Customer; } set { Model.CurrencyExtra_Customer = value; } }
        public decimal CurrencyExtraTax_Standard { get { return Model.CurrencyExtraTax_Standard; } set { Model.CurrencyExtraTax_Standard = value; } }
        public decimal CurrencyExtraTax_Customer { get { return Model.CurrencyExtraTax_Customer; } set { Model.CurrencyExtraTax_Customer = value; } }
        /// <summary>
        /// Sum of the stored price and tax, for example 100 + 25 = 125. Fuel and currency extras
        /// are not included.
        /// </summary>
        public decimal IHT_Total_Standard { get { return IHT_Price_Standard + IHT_Tax_Standard; } }
        public decimal IHT_Total_Customer { get { return IHT_Price_Customer + IHT_Tax_Customer; } }



        /// <summary>
        /// Derived from the tax amounts, not from the prices. For example, standard tax 25 and
        /// customer tax 250 give 10.
        /// </summary>
        public decimal ExchangeRate_Customer
        {
            get
            {
                if (IHT_Tax_Standard != decimal.Zero)
                {
                    return IHT_Tax_Customer / IHT_Tax_Standard;
                }
                else
                {
                    // A zero standard tax returns 1 instead of dividing by zero, so a tax-free
                    // line reports a rate of 1.
                    return decimal.One;
                }
            }
        }
        /// <summary>
        /// The inverse of ExchangeRate_Customer: with the same 25 and 250 this gives 0.1, and a
        /// zero customer tax gives 1.
        /// </summary>
        public decimal ExchangeRate_Standard
        {
            get
            {
                if (IHT_Tax_Customer != decimal.Zero)
                {
                    return IHT_Tax_Standard / IHT_Tax_Customer;
                }
                else
                {
                    return decimal.One;
                }
            }
        }

        public List<Cyritia.Main.Order.ReportData.Invoices.AccountingRow>? Accounting
        {
            get
            {
                try
                {
                    // A new helper is created on every read, so nothing is cached between calls.
                    IAccountingRowHelper iarh = _invoicesAccountingRowHelperFactory.Create();

                    // Keeps only sales ledger items whose SLI_SIT_Id equals 3 and whose SLI_TAX_Id
                    // matches this line's TAX_Id. If Header is null, null is passed as the item
                    // source.
                    List<Cyritia.Main.Order.ReportData.Invoices.AccountingRow>? l = iarh.GetSummarizedAccountingRows(Header?.SalesLedgerTransactionItems, a => a.SLI_SIT_Id == 3 && a.SLI_TAX_Id == TAX_Id);

                    return l;
                }
                catch
                {
                    // Any exception, including a null Model when TAX_Id is read, is swallowed and
                    // shown as null. So null can mean either no rows or a failure.
                    return null;
                }
            }
        }

        public Key Key { get; init; }

        /// <summary>
        /// Leaves Model null and Key at its default, so only the cache-based and accounting members
        /// can work without throwing.
        /// </summary>
        public HeaderTax(IAccountingRowHelperFactory invoicesAccountingRowHelperFactory, ICache cache)
        {
            _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
            _cache = cache;
        }

        public HeaderTax(IAccountingRowHelperFactory invoicesAccountingRowHelperFactory, ICache cache, Cyritia.Main.Model.ReportData.Invoices.HeaderTax model)
        {
            _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
            _cache = cache;
            Model = model;

            // Runs after Model is set, because OFF_Id and TAX_Id are read from it.
            this.Key = new Key(OFF_Id, TAX_Id);
        }
    }
}
