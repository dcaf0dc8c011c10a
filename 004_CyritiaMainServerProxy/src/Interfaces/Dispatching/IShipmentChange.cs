/*
 * Declares handling of shipment change requests: reading one, marking it handled or rejected,
 * assigning a user, and saving a change together with its individual changed values.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IShipmentChange
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataContainer GetSingle(int OFF_Id, int SCA_Id);

        /// <summary>
        /// PresetHandled below returns a bool and takes a handled flag. SetHandled returns a
        /// DataContainer and carries a reject flag and an optional PAS_Id.
        /// </summary>
        DataContainer SetHandled(int OFF_Id, int SCA_Id, int? PAS_Id, bool reject);

        bool PresetHandled(int OFF_Id, int SCA_Id, bool handled);

        DataContainer SetUser(int OFF_Id, int SCA_Id, int? USR_Id);

        DataContainer Save(int OFF_Id, int SCA_Id, int SCA_SHI_Id, int? SCA_PAT_Id, int? SCA_PIT_Id, int? SCA_PAC_Id, int? SCA_DAM_Id, int? SCA_DEA_Id, int? SCA_DLB_Id, int SCA_EMP_OFF_Id, int SCA_EMP_Id, int SCA_VHC_OFF_Id, int SCA_VHC_Id, int? SCA_USR_Id, bool SCA_CustomerAgrees, decimal? SCA_AddServiceQuantity, string SCA_Descr, bool SCA_Handled);

        int SaveChangeValue(int OFF_Id, int SCV_Id, int SCV_SCA_Id, int SCV_SCE_Id, int SCV_ADR_Id, int SCV_PIT_Id, int SCV_PAC_Id, int SCV_DAM_Id, int SCV_DLB_Id, object SCV_Value);
    }
}
