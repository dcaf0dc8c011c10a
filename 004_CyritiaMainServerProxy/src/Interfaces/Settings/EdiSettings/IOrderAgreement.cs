/*
 * Declares what a server proxy offers for OrderAgreement records and for the many child item types
 * attached to them. Most record-level calls take OFF_Id as their first argument, while Save and
 * the child Save methods take only a model object. The interface fixes no call order between its
 * transaction members and the rest, so any pairing of BeginTransaction with CommitTransaction or
 * RollbackTransaction is left to implementations and callers.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.EdiSettings
{
    public interface IOrderAgreement
    {
        /// <summary>
        /// BeginTransaction and CommitTransaction return a bool, but RollbackTransaction returns
        /// void, so the signature gives a rollback no result for the caller to check.
        /// </summary>
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        OrderAgreement GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int OAG_Id, bool OAG_Active);
        bool CheckDelete(int OFF_Id, int OAG_Id);
        bool Delete(int OFF_Id, int OAG_Id);
        List<OrderAgreement> Search(int OFF_Id, bool activeOnly);
        OrderAgreement GetSingle(int OFF_Id, int OAG_Id);
        /// <summary>
        /// Save returns void, unlike the bool-returning child Save methods that follow, so it hands
        /// its caller no success flag.
        /// </summary>
        void Save(OrderAgreement mod);
        
        /// <summary>
        /// Each child Save takes a single model and returns bool. The parameter is named itm in
        /// most of them and mod in the PodType and ServiceType methods.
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
        bool SaveOrderAgreementPodType(OrderAgreementPodType mod);
        bool SaveOrderAgreementPriceItem(OrderAgreementPriceItem itm);
        bool SaveOrderAgreementProduct(OrderAgreementProduct itm);
        bool SaveOrderAgreementRegion(OrderAgreementRegion itm);
        bool SaveOrderAgreementServiceType(OrderAgreementServiceType mod);
        bool SaveOrderAgreementStatus(OrderAgreementStatus itm);
        bool SaveOrderAgreementTrail(OrderAgreementTrail itm);
        bool SaveOrderAgreementVehicleType(OrderAgreementVehicleType itm);
        bool SaveOrderAgreementZipCode(OrderAgreementZipCode itm);
        /// <summary>
        /// This is the only child Save whose parameter type, OrderAgreementQuerySet, does not match
        /// the method's name suffix.
        /// </summary>
        bool SaveOrderAgreementQuery(OrderAgreementQuerySet itm);
        bool SaveOrderAgreementScanType(OrderAgreementScanType itm);
        bool SaveOrderAgreementTimeFailure(OrderAgreementTimeFailure itm);
        bool SaveOrderAgreementRoute(OrderAgreementRoute itm);
        bool SaveOrderAgreementConsignmentType(OrderAgreementConsignmentType itm);
        
        /// <summary>
        /// ChangeOrderAlpha takes no item id, only OFF_Id and the falling flag. ChangeOrder names
        /// one item by itemId and takes an up flag.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
    }
}
