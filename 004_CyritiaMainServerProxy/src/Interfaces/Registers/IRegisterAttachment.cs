/*
 * Declares attachments that hang off other registers, beside a transaction trio. Save takes a
 * whole list of models at once, and LoadAttachmentData returns the bytes for one REA_Id.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IRegisterAttachment
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        void Save(List<RegisterAttachment> models);

        /// <summary>
        /// GetAll takes six nullable owner ids, one each for employee, vehicle, supplier,
        /// subcontractor, customer and hub.
        /// </summary>
        List<RegisterAttachment> GetAll(int OFF_Id, int? EMP_Id, int? VHC_Id, int? SUP_Id, int? SCO_Id, int? CUS_Id, int? HUB_Id);

        byte[] LoadAttachmentData(int OFF_Id, int REA_Id);
    }
}
