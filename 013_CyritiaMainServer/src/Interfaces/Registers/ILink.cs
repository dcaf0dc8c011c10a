/*
 * Declares GUID links for customers and subcontractors: lookups by GUID string return DataSets,
 * the saves take a USR_Id and return OfficeIdAndId lists, and a removal takes a Connection_Guid.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ILink
    {
        DataSet GetCustomerFromGuid(int OFF_Id, string CUS_Guid);
        DataSet GetSubcontractorFromGuid(int OFF_Id, string SCO_Guid);

        List<OfficeIdAndId> SaveCustomerGuid(int OFF_Id, int CUS_Id, string CUS_Guid, int USR_Id);
        /// <summary>
        /// Unlike the customer save, this one also takes a bool partnershipType.
        /// </summary>
        List<OfficeIdAndId> SaveSubcontractorGuid(int OFF_Id, int SCO_Id, string SCO_Guid, int USR_Id, bool partnershipType);
        bool RemoveExportAndDisconnectSubcontractorAndCustomer(int OFF_Id, string Connection_Guid);
    }
}
