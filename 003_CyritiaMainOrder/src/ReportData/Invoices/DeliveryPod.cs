/*
 * Wraps one POD model record and exposes its images for reports. Images is a lazy iterator. It
 * first yields the signature image when a signature string is present. Then, if Delivery is set,
 * it yields the stored file bytes of each attachment listed in PDA_DEA_Ids, skipping ids with no
 * attachment in the delivery and files with no data. File storage is read again on every
 * enumeration.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using NodaTime;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Common.Signature;
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Utility;

public class DeliveryPod : IKeyProvider
{
    protected readonly IFileStorageWrapper _fileStorage;
    protected readonly Model.ReportData.Invoices.DeliveryPod _model;
    public Delivery Delivery;

    public int OFF_Id
    {
        get => this._model.OFF_Id;
        set => this._model.OFF_Id = value;
    }

    public int POD_Id
    {
        get => this._model.POD_Id;
        set => this._model.POD_Id = value;
    }

    public int POD_DEL_Id
    {
        get => this._model.POD_DEL_Id;
        set => this._model.POD_DEL_Id = value;
    }

    public List<int> PDA_DEA_Ids => this._model.PDA_DEA_Ids;

    public string POT_Name
    {
        get => this._model.POT_Name;
        set => this._model.POT_Name = value;
    }

    public DateTime POD_DateTime
    {
        get => this._model.POD_DateTime;
        set => this._model.POD_DateTime = value;
    }

    public string POD_Name
    {
        get => this._model.POD_Name;
        set => this._model.POD_Name = value;
    }

    public string POD_Descr
    {
        get => this._model.POD_Descr;
        set => this._model.POD_Descr = value;
    }

    public string POD_Comment
    {
        get => this._model.POD_Comment;
        set => this._model.POD_Comment = value;
    }

    public string POD_Signature
    {
        get => this._model.POD_Signature;
        set => this._model.POD_Signature = value;
    }

    public LocalDate POD_Date => this.POD_DateTime.ToNodaLocalDate();
    /// <summary>
    /// POD_Date always has a value, while POD_Time can be null, as Util.GetPodTimeOrNull decides
    /// from the same timestamp.
    /// </summary>
    public LocalTime? POD_Time => Util.GetPodTimeOrNull(this.POD_DateTime);
    public Key Key { get; init; }

    public DeliveryPod(IFileStorageWrapper fileStorage, Model.ReportData.Invoices.DeliveryPod dr)
    {
        _fileStorage = fileStorage;
        this._model = dr;
        // Key pairs OFF_Id and POD_Id at construction and does not follow later setter calls.
        Key = new Key(this.OFF_Id, this.POD_Id);
    }

    public IEnumerable<byte[]> Images
    {
        get
        {
            // The signature image comes first and is produced even when Delivery is null. It
            // passes false where ImageWithoutBorder passes true.
            if (!string.IsNullOrEmpty(this.POD_Signature))
                yield return new Signature(null) { SignatureString = this.POD_Signature }.GetDefaultScaledImageByteArray(false);

            // Without a delivery the attachments cannot be looked up, so the sequence ends after
            // the signature, if there is one.
            if (this.Delivery == null)
                yield break;

            foreach (int DEA_Id in PDA_DEA_Ids)
            {
                DeliveryAttachment da = this.Delivery.Attachments[this.OFF_Id, DEA_Id];
                // Ids with no matching attachment in this delivery are skipped rather than ending
                // the sequence.
                if (da == null)
                    continue;
                var d = this._fileStorage.GetFile(da.OFF_Id, da.DEA_FSF_Id);
                // A null file result and a file with null data are both skipped, so no null entry
                // is yielded.
                if (d?.Data == null)
                    continue;
                yield return d.Data;
            }
        }
    }

    public byte[] ImageWithoutBorder
    {
        get
        {
            // Built from POD_Signature as it is, with no empty-string check like the one in
            // Images.
            var signature = new Signature(null) { SignatureString = this.POD_Signature };
            return signature.GetDefaultScaledImageByteArray(true);
        }
    }
}
