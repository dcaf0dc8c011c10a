/*
 * Forwards link operations for customers and subcontractors to a remote service through the
 * injected ICallerBase. Each call uses a fixed route under /RegistersLink/, one parameter object
 * and null as the third RestCall argument. The Guid lookups return an untyped DataSet, and the two
 * save calls return a list of OfficeIdAndId.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class Link : ILink
    {
        private readonly ICallerBase _callerBase;

        public Link(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The Guid stays a string and is sent without any format or null check here.
        /// </summary>
        public DataSet GetCustomerFromGuid(int OFF_Id, string CUS_Guid)
        {
            // No typed model is built, so callers read the DataSet's tables and columns
            // themselves.
            return _callerBase.RestCall<DataSet>(
                "/RegistersLink/GetCustomerFromGuid/", new LinkGetCustomerFromGuidParameter { OFF_Id = OFF_Id, CUS_Guid = CUS_Guid }, null);
        }
        public DataSet GetSubcontractorFromGuid(int OFF_Id, string SCO_Guid)
        {
            return _callerBase.RestCall<DataSet>(
                "/RegistersLink/GetSubcontractorFromGuid/", new LinkGetSubcontractorFromGuidParameter { OFF_Id = OFF_Id, SCO_Guid = SCO_Guid }, null);
        }
        public List<OfficeIdAndId> SaveCustomerGuid(int OFF_Id, int CUS_Id, string CUS_Guid, int USR_Id)
        {
            return _callerBase.RestCall<List<OfficeIdAndId>>(
                "/RegistersLink/SaveCustomerGuid/", new LinkSaveCustomerGuidParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id, CUS_Guid = CUS_Guid, USR_Id = USR_Id }, null);
        }
        /// <summary>
        /// Has the same shape as SaveCustomerGuid plus a partnershipType flag, which is passed
        /// through unchanged.
        /// </summary>
        public List<OfficeIdAndId> SaveSubcontractorGuid(int OFF_Id, int SCO_Id, string SCO_Guid, int USR_Id, bool partnershipType)
        {
            return _callerBase.RestCall<List<OfficeIdAndId>>(
                "/RegistersLink/SaveSubcontractorGuid/", new LinkSaveSubcontractorGuidParameter { OFF_Id = OFF_Id, SCO_Id = SCO_Id, SCO_Guid = SCO_Guid, USR_Id = USR_Id, partnershipType = partnershipType }, null);
        }
        /// <summary>
        /// Carries just OFF_Id and one Connection_Guid, with no customer or subcontractor id.
        /// </summary>
        public bool RemoveExportAndDisconnectSubcontractorAndCustomer(int OFF_Id, string Connection_Guid)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersLink/RemoveExportAndDisconnectSubcontractorAndCustomer/", new LinkRemoveExportAndDisconnectSubcontractorAndCustomerParameter { OFF_Id = OFF_Id, Connection_Guid = Connection_Guid }, null);
        }
    }
}
