/*
 * Presents one sales ledger transaction item from the model as read-only properties and resolves
 * its economic unit 1 through a shared cache. Every SLI_ value and SLT_Date is read from the
 * wrapped model on each access, so the item holds no copies. SalesLedgerTransactionItemFactory
 * supplies the cache when it creates items.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class SalesLedgerTransactionItem
    {
        #region protected fields

        protected readonly ICache _cache;
        protected readonly Cyritia.Main.Model.ReportData.SupplierBills.SalesLedgerTransactionItem _model;

        #endregion protected fields

        /// <summary>
        /// Public and nullable; the constructor leaves it unset, so any value comes from callers
        /// after construction.
        /// </summary>
        public Header? Header;

        #region public fields

        /// <summary>
        /// Read-only pass-throughs; the nullable ids and amounts stay null when the model has none.
        /// </summary>
        public int OFF_Id => _model.OFF_Id;
        public int SLI_Id => _model.SLI_Id;
        public int SLI_SLT_Id => _model.SLI_SLT_Id;
        public int SLI_SIT_Id => _model.SLI_SIT_Id;
        public int SLI_ACC_Id => _model.SLI_ACC_Id;
        public int? SLI_TAX_Id => _model.SLI_TAX_Id;
        public int? SLI_REG_Id => _model.SLI_REG_Id;
        public int? SLI_EU1_Id => _model.SLI_EU1_Id;
        public int? SLI_EU2_Id => _model.SLI_EU2_Id;
        public int? SLI_EU3_Id => _model.SLI_EU3_Id;
        public int? SLI_EU4_Id => _model.SLI_EU4_Id;
        public int? SLI_EU5_Id => _model.SLI_EU5_Id;
        public int? SLI_INH_Id => _model.SLI_INH_Id;
        public int? SLI_POC_Id => _model.SLI_POC_Id;
        public int? SLI_SBI_Id => _model.SLI_SBI_Id;
        public int? SLI_REC_Id => _model.SLI_REC_Id;
        public int? SLI_OFF_Id_Content => _model.SLI_OFF_Id_Content;
        public int? SLI_DEL_Id => _model.SLI_DEL_Id;
        public int? SLI_SHI_Id => _model.SLI_SHI_Id;
        public int? SLI_PAS_Id => _model.SLI_PAS_Id;
        public int? SLI_PEX_Id => _model.SLI_PEX_Id;
        public int? SLI_DEX_Id => _model.SLI_DEX_Id;
        public int? SLI_PIT_Id => _model.SLI_PIT_Id;
        public int? SLI_DEL_Id_Consignment => _model.SLI_DEL_Id_Consignment;
        public int? SLI_SBA_Id => _model.SLI_SBA_Id;
        public int SLI_USR_Id => _model.SLI_USR_Id;
        public int? SLI_USR_Id_Deleted => _model.SLI_USR_Id_Deleted;
        public int? SLI_SLE_Id => _model.SLI_SLE_Id;
        public int? SLI_SLE_Id_Deleted => _model.SLI_SLE_Id_Deleted;
        public int? SLI_CUR_Id_Customer => _model.SLI_CUR_Id_Customer;
        public decimal SLI_Debet => _model.SLI_Debet;
        public decimal SLI_Credit => _model.SLI_Credit;
        public decimal? SLI_Debet_Customer => _model.SLI_Debet_Customer;
        public decimal? SLI_Credit_Customer => _model.SLI_Credit_Customer;
        public DateTime SLI_CreateDate => _model.SLI_CreateDate;
        public bool SLI_Deleted => _model.SLI_Deleted;
        public DateTime? SLI_DateDeleted => _model.SLI_DateDeleted;
        public string? SLI_Comment => _model.SLI_Comment;
        public NodaTime.LocalDate SLT_Date => _model.SLT_Date;

        /// <summary>
        /// Looked up in the cache on every read from OFF_Id and SLI_EU1_Id, without storing the
        /// result; null when the item has no SLI_EU1_Id, and EU1_Name is then null too.
        /// </summary>
        public EconomicUnit1? EconomicUnit1 => SLI_EU1_Id.HasValue == false ? null : _cache.EconomicUnit1s.GetSingle(OFF_Id, SLI_EU1_Id.Value, true);
        public string? EU1_Name => EconomicUnit1?.Name;

        #endregion public fields

        /// <summary>
        /// Both arguments are kept as given; no cache lookup happens until EconomicUnit1 is read.
        /// </summary>
        public SalesLedgerTransactionItem(ICache cache, Cyritia.Main.Model.ReportData.SupplierBills.SalesLedgerTransactionItem model)
        {
            _cache = cache;
            _model = model;
        }
    }
}
