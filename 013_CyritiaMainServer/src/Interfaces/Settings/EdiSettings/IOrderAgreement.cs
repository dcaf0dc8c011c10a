/*
 * Manages an office's order agreements and their many child item types, each saved through its own
 * member.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.EdiSettings
{
    public interface IOrderAgreement
    {
        /// <summary>
        /// Needs only the office id to build a new agreement.
        /// </summary>
        OrderAgreement GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int OAG_Id, bool OAG_Active);
        bool CheckDelete(int OFF_Id, int OAG_Id);
        bool Delete(int OFF_Id, int OAG_Id);
        /// <summary>
        /// With activeOnly the caller chooses between all agreements and only the active ones.
        /// </summary>
        List<OrderAgreement> Search(int OFF_Id, bool activeOnly);
        OrderAgreement GetSingle(int OFF_Id, int OAG_Id);
        /// <summary>
        /// Saves the agreement itself and returns nothing, unlike the child item saves below.
        /// </summary>
        void Save(OrderAgreement mod);
        /// <summary>
        /// Each of the 28 members from here through SaveOrderAgreementLooseItemType takes one child
        /// item of its own type, has no OFF_Id argument and returns a bool.
        /// </summary>
        bool SaveOrderAgreementAddServiceType(OrderAgreementAddServiceType itm);
        bool SaveOrderAgreementAttachmentFileType(OrderAgreementAttachmentFileType itm);
        bool SaveOrderAgreementResponseType(OrderAgreementResponseType itm);
        bool SaveOrderAgreementMessageType(OrderAgreementMessageType itm);
        bool SaveOrderAgreementCapacityType(OrderAgreementCapacityType itm);
        bool SaveOrderAgreementCustomerReference(OrderAgreementCustomerReference itm);
        bool SaveOrderAgreementDamageType(OrderAgreementDamageType itm);
        bool SaveOrderAgreementMaterialSite(OrderAgreementMaterialSite itm);
        bool SaveOrderAgreementDeliveryOption(OrderAgreementDeliveryOption itm);
        bool SaveOrderAgreementExpenseType(OrderAgreementExpenseType itm);
        bool SaveOrderAgreementHub(OrderAgreementHub itm);
        bool SaveOrderAgreementNotificationType(OrderAgreementNotificationType itm);
        /// <summary>
        /// Its parameter is named mod rather than itm, as is SaveOrderAgreementServiceType's.
        /// </summary>
        bool SaveOrderAgreementPodType(OrderAgreementPodType mod);
        bool SaveOrderAgreementPriceItem(OrderAgreementPriceItem itm);
        bool SaveOrderAgreementProduct(OrderAgreementProduct itm);
        bool SaveOrderAgreementRegion(OrderAgreementRegion itm);
        bool SaveOrderAgreementServiceType(OrderAgreementServiceType mod);
        bool SaveOrderAgreementStatus(OrderAgreementStatus itm);
        bool SaveOrderAgreementTrail(OrderAgreementTrail itm);
        bool SaveOrderAgreementVehicleType(OrderAgreementVehicleType itm);
        bool SaveOrderAgreementZipCode(OrderAgreementZipCode itm);
        bool SaveOrderAgreementQuerySet(OrderAgreementQuerySet itm);
        bool SaveOrderAgreementQuery(OrderAgreementQuery itm);
        bool SaveOrderAgreementScanType(OrderAgreementScanType itm);
        bool SaveOrderAgreementTimeFailure(OrderAgreementTimeFailure itm);
        bool SaveOrderAgreementRoute(OrderAgreementRoute itm);
        bool SaveOrderAgreementConsignmentType(OrderAgreementConsignmentType itm);
        bool SaveOrderAgreementLooseItemType(OrderAgreementLooseItemType itm);
        /// <summary>
        /// Reorders the whole list at once and so takes no item id.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Takes a generic itemId and a lowercase up, whereas most sibling interfaces name the id
        /// after the entity.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
    }
}
