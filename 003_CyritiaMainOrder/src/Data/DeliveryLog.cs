using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// One row of a delivery's log: either a stored log row, or an invoice, supplier bill, scan or
    /// home delivery shown in the log at the time it was created.
    /// </summary>
    public class DeliveryLog : ModelWrapperWithParent<Model.Order.DeliveryLog>
    {
        protected readonly ICache _cache;

        public DeliveryLog(ICache cache, Delivery delivery, Model.Order.DeliveryLog? model = null) : base(delivery)
        {
            _cache = cache;
            _model = model ?? new();
        }

        internal override void Load(Model.Order.DeliveryLog model)
        {
            _model = model;
        }

        /// <summary>
        /// Shows an invoice in the log at its creation date.
        /// </summary>
        public void Load(DeliveryInvoiceInformation invoice)
        {
            Invoice = invoice;
            DLO_LogTime = invoice.INH_CreateDate;
        }

        /// <summary>
        /// Shows a supplier bill in the log at its creation date.
        /// </summary>
        public void Load(DeliverySupplierBillInformation supplierBill)
        {
            SupplierBill = supplierBill;
            DLO_LogTime = supplierBill.SBI_CreateDate;
        }

        /// <summary>
        /// Shows a freight bill scan or a package scan in the log at its scan time.
        /// </summary>
        public void Load(IScanBase scan)
        {
            FreightBillScan = scan as FreightBillScan;
            PackageScan = scan as PackageScan;
            DLO_LogTime = scan.ScanTime;
        }

        /// <summary>
        /// Shows a home delivery in the log at its creation time.
        /// </summary>
        public void Load(HomeDeliveryInformation homeDelivery)
        {
            HomeDelivery = homeDelivery;
            DLO_LogTime = homeDelivery.HDI_CreateTime;
        }

        public DeliveryInvoiceInformation? Invoice { get; private set; }

        public DeliverySupplierBillInformation? SupplierBill { get; private set; }

        public FreightBillScan? FreightBillScan { get; private set; }

        public PackageScan? PackageScan { get; private set; }

        public HomeDeliveryInformation? HomeDelivery { get; private set; }

        public DeliveryDimensionLog? DimensionLog { get; set; }

        public int OFF_Id => _model.OFF_Id;
        public int DLO_Id => _model.DLO_Id;
        public int DLO_SHI_Id => _model.DLO_SHI_Id;
        public int DLO_SHI_STS_Id => _model.DLO_SHI_STS_Id;
        public int DLO_DMS_Id => _model.DLO_DMS_Id;
        public int DLO_SSS_Id => _model.DLO_SSS_Id;
        public int DLO_OFF_Id_Resource => _model.DLO_OFF_Id_Resource;
        public int DLO_DDL_Id => _model.DLO_DDL_Id;
        public bool DLO_OrderChanged => _model.DLO_OrderChanged;
        public bool DLO_OrderViewed => _model.DLO_OrderViewed;

        public DateTime DLO_LogTime
        {
            get => _model.DLO_LogTime;
            set => _model.DLO_LogTime = value;
        }

        /// <summary>
        /// The delivery status the log row records.
        /// </summary>
        public Status StatusDelivery => _cache.Statuses.GetSingle(OFF_Id, _model.DLO_DEL_STS_Id);

        /// <summary>
        /// Name of the user who made the logged change; empty when there is none.
        /// </summary>
        public string USR_Name => _cache.ApplicationUsers.GetSingle(OFF_Id, _model.DLO_USR_Id)?.Name ?? "";
    }
}
