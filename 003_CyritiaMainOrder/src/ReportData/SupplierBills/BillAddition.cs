/*
 * Holds an extra charge on a supplier bill. It exposes the fields of its model object read-only
 * and adds tax amounts computed from them. Employee and Vehicle are the only members not backed by
 * the model, and the caller assigns them.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class BillAddition : BillItem
    {

        private readonly Model.ReportData.SupplierBills.BillAddition _model;

        public override Header Header { get; set; }

        /// <summary>
        /// The setter writes through to the model, so the value read here and the model's OFF_Id
        /// always match.
        /// </summary>
        public override int OFF_Id { get { return _model.OFF_Id; } protected set { _model.OFF_Id = value; } }
        internal override int ItemId => SBA_Id;
        public int SBI_Id => _model.SBI_Id;

        public int SBA_Id => _model.SBA_Id;

        public int SBA_SBI_Id => _model.SBA_SBI_Id;

        public int SBA_BAT_Id => _model.SBA_BAT_Id;

        public int SBA_EMP_Id => _model.SBA_EMP_Id;

        public int SBA_VHC_Id => _model.SBA_VHC_Id;

        public int SBA_CUR_Id => _model.SBA_CUR_Id;

        public decimal SBA_Value => _model.SBA_Value;

        public decimal SBA_Amount => SBA_Amount_Customer;

        public decimal SBA_Amount_Standard => _model.SBA_Amount_Standard;

        public decimal SBA_Amount_Customer => _model.SBA_Amount_Customer;

        public decimal SBA_TaxRate => _model.SBA_TaxRate;

        public string SBA_Descr => _model.SBA_Descr;

        /// <summary>
        /// The constructor leaves this null; it stays null unless assigned from outside.
        /// </summary>
        public Employee Employee;

        public Vehicle Vehicle;

        public int BAT_Id => _model.BAT_Id;

        public int BAT_TAX_Id => _model.BAT_TAX_Id;

        public string BAT_Name => _model.BAT_Name;

        public string BAT_Descr => _model.BAT_Descr;

        public int PBA_Id => _model.PBA_Id;

        public int PBA_OSC_Id => _model.PBA_OSC_Id;

        public NodaTime.LocalDate? PBA_ScheduleDate => _model.PBA_ScheduleDate;

        public int TAX_Id => _model.TAX_Id;

        public string TAX_Name => _model.TAX_Name;

        public string TAX_Code => _model.TAX_Code;

        public string TAX_Descr => _model.TAX_Descr;

        public decimal TAX_Taxrate => _model.TAX_Taxrate;

        public decimal? RLO_TotalDownPayment => _model.RLO_TotalDownPayment;

        public decimal? RLO_Balance => _model.RLO_Balance;

        public decimal TaxAmount => TaxAmountCustomer;

        /// <summary>
        /// The rate is applied as stored, so an amount of 200 with a rate of 0.19 gives 38.
        /// </summary>
        public decimal TaxAmountStandard => SBA_Amount_Standard * SBA_TaxRate;

        public decimal TaxAmountCustomer => SBA_Amount_Customer * SBA_TaxRate;

        public BillAddition(Model.ReportData.SupplierBills.BillAddition model)
        {
            this._model = model;
            // Stores model.OFF_Id back into the same model through the write-through setter. It
            // runs after _model is assigned, since the setter needs the model.
            OFF_Id= model.OFF_Id;
        }
    }
}
