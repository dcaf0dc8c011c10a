using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

/// <summary>
/// Shipment changes coming from dispatching apps, with the values they change and how they are
/// handled.
/// </summary>
public interface IShipmentChange
{
    /// <summary>
    /// Returns a shipment change including the count of open changes for the same shipment
    /// </summary>
    /// <param name="OFF_Id">the office id part of the change id</param>
    /// <param name="SCA_Id">the shipment change id to return</param>
    /// <returns>the specified shipment change record</returns>
    DataContainer GetSingle(int OFF_Id, int SCA_Id);

    /// <summary>
    /// Updates one or more shipment changes setting new settings.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SCA_Id"></param>
    /// <param name="PAS_Id"></param>
    /// <param name="reject"></param>
    /// <returns></returns>
    DataContainer SetHandled(int OFF_Id, int SCA_Id, int PAS_Id, bool reject);

    /// <summary>
    /// Sets a shipment change without updating status or enddate.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SCA_Id"></param>
    /// <param name="handled"></param>
    /// <returns></returns>
    bool PresetHandled(int OFF_Id, int SCA_Id, bool handled);

    /// <summary>
    /// Updates receiving user
    /// </summary>
    /// <param name="OFF_Id">the receiving office</param>
    /// <param name="SCA_Id">the shipment change</param>
    /// <param name="USR_Id">the receiving user</param>
    /// <returns></returns>
    DataContainer SetUser(int OFF_Id, int SCA_Id, int USR_Id);





    /// <summary>
    /// Saves updates from dispatching apps creating a shipment change entity.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SCA_Id"></param>
    /// <param name="SCA_SHI_Id"></param>
    /// <param name="SCA_PAT_Id"></param>
    /// <param name="SCA_PIT_Id"></param>
    /// <param name="SCA_PAC_Id"></param>
    /// <param name="SCA_DAM_Id"></param>
    /// <param name="SCA_DEA_Id"></param>
    /// <param name="SCA_DLB_Id"></param>
    /// <param name="SCA_EMP_OFF_Id"></param>
    /// <param name="SCA_EMP_Id"></param>
    /// <param name="SCA_VHC_OFF_Id"></param>
    /// <param name="SCA_VHC_Id"></param>
    /// <param name="SCA_USR_Id"></param>
    /// <param name="SCA_CustomerAgrees"></param>
    /// <param name="SCA_Descr"></param>
    /// <param name="SCA_Handled"></param>
    /// <returns></returns>
    DataContainer Save(int OFF_Id, int SCA_Id, int SCA_SHI_Id, int SCA_PAT_Id, int SCA_PIT_Id, int SCA_PAC_Id,
        int SCA_DAM_Id, int SCA_DEA_Id, int SCA_DLB_Id, int SCA_EMP_OFF_Id, int SCA_EMP_Id, int SCA_VHC_OFF_Id,
        int SCA_VHC_Id, int SCA_USR_Id, bool SCA_CustomerAgrees, decimal? SCA_AddServiceQuantity, string SCA_Descr, bool SCA_Handled);


    /// <summary>
    /// Saves a change value onto a shipment change entity.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SCV_Id"></param>
    /// <param name="SCV_SCA_Id"></param>
    /// <param name="SCV_SCE_Id"></param>
    /// <param name="SCV_ADR_Id"></param>
    /// <param name="SCV_PIT_Id"></param>
    /// <param name="SCV_PAC_Id"></param>
    /// <param name="SCV_DAM_Id"></param>
    /// <param name="SCV_DLB_Id"></param>
    /// <param name="SCV_Value"></param>
    /// <returns></returns>
    int SaveChangeValue(int OFF_Id, int SCV_Id, int SCV_SCA_Id, int SCV_SCE_Id, int SCV_ADR_Id, int SCV_PIT_Id, int SCV_PAC_Id,
        int SCV_DAM_Id, int SCV_DLB_Id, object? SCV_Value);
}
