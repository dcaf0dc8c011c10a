/*
 * WCF service contract for partnerships between offices within a system, with each call identified
 * by guid strings. It can create, complete or cancel a partnership, check whether linking is
 * enabled for an office and count a user's new messages. It can also list partners, or list
 * partnerships, optionally only pending ones.
 */
namespace Cyritia.Main.Utility.LinkInterface
{
    using System.Collections.Generic;
    using System.ServiceModel;

    [ServiceContract]
    public interface IInstantMessagingService
    {
        [OperationContract]
        bool CreateNewPartnership(string systemGuid, string officeSenderGuid, string officeReceiverGuid);

        [OperationContract]
        bool GetIsLinkEnabled(string systemGuid, string officeGuid);

        [OperationContract]
        bool SetPartnershipComplete(string systemGuid, string officeGuid, string partnerGuid);

        [OperationContract]
        bool CancelPartnership(string systemGuid, string officeGuid, string partnerGuid);

        [OperationContract]
        int GetNewMessageCount(string systemGuid, string officeGuid, string userId);

        [OperationContract]
        List<Partner> GetPartners(string systemGuid, string officeGuid);

        [OperationContract]
        List<Partnership> GetPartnerships(string systemGuid, string officeGuid, bool pendingOnly);
    }
}
