/*
 * Numbers the kinds of files kept in file storage. Every value is explicit, so the numbers stay
 * fixed when members are added or reordered.
 */
namespace Cyritia.Main.Model;

public enum FileStorageFileTypes
{
    EDILogData = 1,
    AttachmentPoller = 2,
    AttachmentEDI = 3,
    AttachmentClient = 4,
    AttachmentWeb = 5,
    AttachmentMobile = 6,
    PodImage = 7,
    PodSignature = 8,
    DamageImage = 9,
    Transport = 10,
    ShipmentOrder = 11,
    Invoice = 12,
    PackingList = 13,
    DeliveryNote = 14,
    DeliveryAttachment = 15,
    TransportAttachment = 16,
    OrderAttachment = 17,
}
