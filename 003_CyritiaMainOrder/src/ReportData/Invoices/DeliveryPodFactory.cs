/*
 * Creates DeliveryPod objects from model records, giving each one the same file storage wrapper
 * that Images uses to load attachment data.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryPodFactory : IDeliveryPodFactory
{
    private readonly IFileStorageWrapper _fileStorage;

    public DeliveryPodFactory(IFileStorageWrapper fileStorage)
    {
        _fileStorage = fileStorage;
    }

    public DeliveryPod Create(Model.ReportData.Invoices.DeliveryPod model)
    {
        return new DeliveryPod(this._fileStorage, model);
    }
}
