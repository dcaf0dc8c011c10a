/*
 * Wraps one delivery attachment for invoice reports, loading its file bytes from file storage on
 * first read. The attachment, its file type and its office together decide whether a download link
 * appears. The factory hands the same storage wrapper and cache to each attachment it creates.
 */
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Common;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class DeliveryAttachment : IKeyProvider
{
    protected readonly IFileStorageWrapper _fileStorage;
    protected readonly ICache _cache;
    protected readonly Cyritia.Main.Model.ReportData.Invoices.DeliveryAttachment _model;

    public Delivery Delivery;
    /// <summary>
    /// Holds the loaded bytes; when storage returns no file or no data it stays null, so each later
    /// read asks storage again.
    /// </summary>
    private byte[]? _attachmentData;

    public int OFF_Id => _model.OFF_Id;
    public int DEA_Id => _model.DEA_Id;
    public int DEA_DEL_Id => _model.DEA_DEL_Id;
    public int DEA_FSF_Id => _model.DEA_FSF_Id;
    public int DEA_FFT_Id => _model.DEA_FFT_Id;
    public string DEA_Comment => _model.DEA_Comment;

    public string FSF_OriginalFileName => _model.FSF_OriginalFileName;

    public string DEA_TextData => _model.DEA_TextData;

    public string DEA_Guid => _model.DEA_Guid;
    public bool? DEA_IncludeWithInvoice => _model.DEA_IncludeWithInvoice;
    public byte[]? DEA_AttachmentData => AttachmentData;

    public byte[]? AttachmentData
    {
        get
        {
            if (_attachmentData == null)
            {
                var file = _fileStorage.GetFile(OFF_Id, DEA_FSF_Id);
                _attachmentData = file?.Data;
            }
            return _attachmentData;
        }
    }

    public string AttachmentBaseUrl
    {
        get
        {
            // The office base URL gets a trailing slash appended only when it lacks one, so the
            // document path can be added directly after it.
            var url = _cache.Offices.GetSingle(OFF_Id).OFF_InternetBaseUrl;
            if (!url.EndsWith('/'))
                url += '/';
            return url;
        }
    }

    public string DownloadLink
    {
        get
        {
            // The attachment's own flag wins when set. Otherwise the file type's
            // FFD_IncludeWithInvoice is used if the type is found and the value is non-null, and
            // failing that the office's setting for untyped attachments. The fallback argument is
            // evaluated before the call, so both cache lookups run even when the attachment's flag
            // is set.
            var include = DEA_IncludeWithInvoice.GetValueOrDefault(
                          _cache.FileStorageFileTypes.GetSingle(OFF_Id, DEA_FFT_Id)?.FFD_IncludeWithInvoice
                          ?? _cache.Offices.GetSingle(OFF_Id).OFF_InvoiceIncludeUntypedAttachments);
            // Each included link ends with a newline and an excluded one is empty, so concatenated
            // links come out one per line.
            return include ? $"{AttachmentBaseUrl}Documents/?id={DEA_Guid}{Environment.NewLine}" : "";
        }
    }
    public Key Key { get; init; }

    public DeliveryAttachment(IFileStorageWrapper fileStorage, ICache cache, Cyritia.Main.Model.ReportData.Invoices.DeliveryAttachment model) {
        _fileStorage = fileStorage;
        _cache = cache;
        _model = model;
        Key = new Key(OFF_Id, DEA_Id);
    }
}

public class DeliveryAttachmentFactory : IDeliveryAttachmentFactory
{
    readonly IFileStorageWrapper _fileStorage;
    readonly ICache _cache;

    public DeliveryAttachmentFactory(
        IFileStorageWrapper fileStorage,
        ICache cache)
    {
        _fileStorage = fileStorage;
        _cache = cache;
    }

    public DeliveryAttachment Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryAttachment model)
    {
        return new DeliveryAttachment(_fileStorage, _cache, model);
    }
}
