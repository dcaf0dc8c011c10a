/*
 * Creates Invoice objects from injected dependencies. The template, loader, attachment and
 * delivery factories are Lazy, so each is resolved only on the first Create and then reused. Every
 * Invoice returned is a new object, but all of them share the same dependency instances held by
 * this factory.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.ReportData.Invoices;
using Cyritia.Main.Report;
using Cyritia.Main.Report.Parsers;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Utility;
using System;
using IDeliveryFactory = Cyritia.Main.Order.Data.IDeliveryFactory;

namespace Cyritia.Main.Order.ReportData;

public class InvoiceFactory : IInvoiceFactory
{
    private readonly Lazy<ITemplateFactory> _templateFactory;
    private readonly Lazy<ILoaderFactory> _invoicesLoaderFactory;
    private readonly Lazy<IReportFileAttachmentFactory> _reportFileAttachmentFactory;
    private readonly Lazy<IDeliveryFactory> _dataOrderDeliveryFactory;
    private readonly IInvoice _invoiceDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly ICache _cache;
    private readonly IGlobalData _globalData;

    public InvoiceFactory(
        Lazy<ITemplateFactory> templateFactory, 
        Lazy<ILoaderFactory> invoicesLoaderFactory, 
        Lazy<IReportFileAttachmentFactory> reportFileAttachmentFactory, 
        Lazy<IDeliveryFactory> dataOrderDeliveryFactory, 
        IInvoice invoiceDataSource, 
        ICyritiaLogger cyritiaLogger, 
        ICache cache,
        IGlobalData globalData
        )
    {
        _templateFactory = templateFactory;
        _invoicesLoaderFactory = invoicesLoaderFactory;
        _reportFileAttachmentFactory = reportFileAttachmentFactory;
        _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
        _invoiceDataSource = invoiceDataSource;
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
        _globalData = globalData;
    }
    /// <summary>
    /// Reading Value on the Lazy fields here is what first resolves those factories.
    /// </summary>
    public Invoice Create()
    {
        return new Invoice(_templateFactory.Value, _invoicesLoaderFactory.Value, _reportFileAttachmentFactory.Value, _dataOrderDeliveryFactory.Value, _invoiceDataSource, _cyritiaLogger, _cache, _globalData);
    }
}
