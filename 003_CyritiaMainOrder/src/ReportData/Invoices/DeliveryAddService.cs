/*
 * Wraps one additional-service record of a delivery for invoice reports, forwarding its fields to
 * the underlying model and adding per-unit prices and accounting rows. The factory creates each
 * instance and hands over the accounting helper factory, which its Lazy wrapper resolves on first
 * use. A caller sets Delivery and then calls Associate, which fetches the invoice row and shipment
 * by office id and registers this service with that shipment. The unit prices read InvoiceRow and
 * Accounting reads Delivery, so both depend on that setup.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class DeliveryAddService : IKeyProvider
    {
        protected readonly IAccountingRowHelperFactory _invoicesAccountingRowHelperFactory;
        private readonly Cyritia.Main.Model.ReportData.Invoices.DeliveryAddService _model;

        public DeliveryAddService(
            IAccountingRowHelperFactory invoicesAccountingRowHelperFactory,
            Cyritia.Main.Model.ReportData.Invoices.DeliveryAddService model)
        {
            _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
            _model = model;

            // Key is fixed here from the ids at construction; later writes to OFF_Id or PAS_Id
            // through the setters change the model but not Key.
            Key = new Key(OFF_Id, PAS_Id);
        }

        public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }
        public int PAS_Id { get => _model.PAS_Id; set => _model.PAS_Id = value; }
        public int PAS_DEL_Id { get => _model.PAS_DEL_Id; set => _model.PAS_DEL_Id = value; }
        public int PAS_SHI_Id { get => _model.PAS_SHI_Id; set => _model.PAS_SHI_Id = value; }
        public int INR_Id { get => _model.INR_Id; set => _model.INR_Id = value; }
        public string PAS_Descr { get => _model.PAS_Descr; set => _model.PAS_Descr = value; }
        public decimal PAS_Quantity { get => _model.PAS_Quantity; set => _model.PAS_Quantity = value; }
        public decimal PAS_PFactorOffTime { get => _model.PAS_PFactorOffTime; set => _model.PAS_PFactorOffTime = value; }
        public string PAT_Name { get => _model.PAT_Name; set => _model.PAT_Name = value; }
        public string PAT_Descr { get => _model.PAT_Descr; set => _model.PAT_Descr = value; }

        public Row InvoiceRow;
        public Delivery Delivery;
        public DeliveryShipment Shipment;
        public DeliveryAddress DeliveryAddress;

        public decimal APrice_Standard 
        { 
            get 
            {
                // A zero quantity yields zero instead of dividing, since decimal division by zero
                // throws; otherwise the row total is spread per unit, e.g. Price_Standard 150 over
                // quantity 3 gives 50.
                if (PAS_Quantity == decimal.Zero)
                    return decimal.Zero;
                return InvoiceRow.Price_Standard / PAS_Quantity;
            } 
        }

        public decimal APrice_Customer 
        { 
            get 
            {
                if (PAS_Quantity == decimal.Zero)
                    return decimal.Zero;
                return InvoiceRow.Price_Customer / PAS_Quantity;
            } 
        }

        /// <summary>
        /// Builds a fresh helper on every read and summarizes only those ledger items of the
        /// delivery header whose SLI_PAS_Id matches this service.
        /// </summary>
        public List<AccountingRow> Accounting => _invoicesAccountingRowHelperFactory.Create()
            .GetSummarizedAccountingRows(Delivery.Header.SalesLedgerTransactionItems, 
                a => a.SLI_PAS_Id == PAS_Id);

        public Key Key { get; init; }
        public void Associate()
        {
            InvoiceRow = Delivery.Header.Rows[OFF_Id, INR_Id];
            Shipment = Delivery.Shipments[OFF_Id, PAS_SHI_Id];
            // The service is registered only when a shipment was found for PAS_SHI_Id.
            if (Shipment != null)
                Shipment.AddServices.Add(this);
        }
    }

    public class DeliveryAddServiceFactory : IDeliveryAddServiceFactory
    {
        readonly Lazy<IAccountingRowHelperFactory> _invoicesAccountingRowHelperFactory;

        public DeliveryAddServiceFactory(
            Lazy<IAccountingRowHelperFactory> invoicesAccountingRowHelperFactory)
        {
            _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
        }

        public DeliveryAddService Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryAddService model)
        {
            return new DeliveryAddService(_invoicesAccountingRowHelperFactory.Value, model);
        }
    }
}
