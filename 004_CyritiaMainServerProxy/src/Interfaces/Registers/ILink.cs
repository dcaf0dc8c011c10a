/*
 * Declares string-Guid links for customers and subcontractors beside a transaction trio. The two
 * Get calls return a DataSet for a Guid. The two Save calls take a record id, the Guid and USR_Id
 * and return a list of OfficeIdAndId.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface ILink
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        System.Data.DataSet GetCustomerFromGuid(int OFF_Id, string CUS_Guid);

        System.Data.DataSet GetSubcontractorFromGuid(int OFF_Id, string SCO_Guid);

        List<OfficeIdAndId> SaveCustomerGuid(int OFF_Id, int CUS_Id, string CUS_Guid, int USR_Id);

        /// <summary>
        /// Only the subcontractor variant carries a partnershipType flag.
        /// </summary>
        List<OfficeIdAndId> SaveSubcontractorGuid(int OFF_Id, int SCO_Id, string SCO_Guid, int USR_Id, bool partnershipType);
    }
}
