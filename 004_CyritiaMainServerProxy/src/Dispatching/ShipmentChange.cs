/*
 * Forwards dispatching shipment-change operations to a remote endpoint. Each method of
 * IShipmentChange builds one parameter object from its arguments and passes it, with a route under
 * /DispatchingShipmentChange/, to callerBase.RestCall. The result type is chosen by RestCall's
 * generic argument. The methods share no state besides callerBase and need no particular call
 * order.
 */
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.ServerProxy.Dispatching;

/// <summary>
/// The callerBase captured by the primary constructor is the only state, and every method sends its
/// request through it.
/// </summary>
public class ShipmentChange(ICallerBase callerBase) : IShipmentChange
{
    /// <summary>
    /// Both keys go into ShipmentChangeGetSingleParameter, and the value that RestCall returns for
    /// the GetSingle route is passed back to the caller unchanged.
    /// </summary>
    public DataContainer GetSingle(int OFF_Id, int SCA_Id)
    {
        return callerBase.RestCall<DataContainer>("/DispatchingShipmentChange/GetSingle/",
        new ShipmentChangeGetSingleParameter()
        {
            OFF_Id = OFF_Id,
            SCA_Id = SCA_Id
        });
    }

    /// <summary>
    /// The reject flag is copied to a lowercase property of the same name, so the casing of the
    /// parameter class's property names must match.
    /// </summary>
    public DataContainer SetHandled(int OFF_Id, int SCA_Id, int PAS_Id, bool reject)
    {
        return callerBase.RestCall<DataContainer>("/DispatchingShipmentChange/SetHandled/",
        new ShipmentChangeSetHandledParameter()
        {
            OFF_Id = OFF_Id,
            SCA_Id = SCA_Id,
            PAS_Id = PAS_Id,
            reject = reject
        });
    }

    /// <summary>
    /// Unlike the neighbouring methods, this one asks RestCall for a bool instead of a
    /// DataContainer.
    /// </summary>
    public bool PresetHandled(int OFF_Id, int SCA_Id, bool handled)
    {
        return callerBase.RestCall<bool>("/DispatchingShipmentChange/PresetHandled/",
        new ShipmentChangePresetHandledParameter()
        {
            OFF_Id = OFF_Id,
            SCA_Id = SCA_Id,
            handled = handled
        });
    }

    public DataContainer SetUser(int OFF_Id, int SCA_Id, int USR_Id)
    {
        return callerBase.RestCall<DataContainer>("/DispatchingShipmentChange/SetUser/",
        new ShipmentChangeSetUserParameter()
        {
            OFF_Id = OFF_Id,
            SCA_Id = SCA_Id,
            USR_Id = USR_Id
        });
    }

    /// <summary>
    /// Every argument is copied to the property of the same name. Most are ints, so swapping two
    /// arguments at a call site still compiles but sends the wrong ids. SCA_AddServiceQuantity
    /// stays nullable and is passed as is.
    /// </summary>
    public DataContainer Save(
        int OFF_Id, int SCA_Id, int SCA_SHI_Id, int SCA_PAT_Id, int SCA_PIT_Id, int SCA_PAC_Id,
        int SCA_DAM_Id, int SCA_DEA_Id, int SCA_DLB_Id, int SCA_EMP_OFF_Id, int SCA_EMP_Id,
        int SCA_VHC_OFF_Id, int SCA_VHC_Id, int SCA_USR_Id, bool SCA_CustomerAgrees,
        decimal? SCA_AddServiceQuantity, string SCA_Descr, bool SCA_Handled)
    {
        return callerBase.RestCall<DataContainer>("/DispatchingShipmentChange/Save/",
        new ShipmentChangeSaveParameter()
        {
            OFF_Id = OFF_Id,
            SCA_Id = SCA_Id,
            SCA_SHI_Id = SCA_SHI_Id,
            SCA_PAT_Id = SCA_PAT_Id,
            SCA_PIT_Id = SCA_PIT_Id,
            SCA_PAC_Id = SCA_PAC_Id,
            SCA_DAM_Id = SCA_DAM_Id,
            SCA_DEA_Id = SCA_DEA_Id,
            SCA_DLB_Id = SCA_DLB_Id,
            SCA_EMP_OFF_Id = SCA_EMP_OFF_Id,
            SCA_EMP_Id = SCA_EMP_Id,
            SCA_VHC_OFF_Id = SCA_VHC_OFF_Id,
            SCA_VHC_Id = SCA_VHC_Id,
            SCA_USR_Id = SCA_USR_Id,
            SCA_CustomerAgrees = SCA_CustomerAgrees,
            SCA_AddServiceQuantity = SCA_AddServiceQuantity,
            SCA_Descr = SCA_Descr,
            SCA_Handled = SCA_Handled
        });
    }

    /// <summary>
    /// SCV_Value is typed object, so any value compiles here, and how it is carried depends on
    /// RestCall. The route's result is read as an int.
    /// </summary>
    public int SaveChangeValue(int OFF_Id, int SCV_Id, int SCV_SCA_Id, int SCV_SCE_Id, int SCV_ADR_Id,
        int SCV_PIT_Id, int SCV_PAC_Id, int SCV_DAM_Id, int SCV_DLB_Id, object SCV_Value)
    {
        return callerBase.RestCall<int>("/DispatchingShipmentChange/SaveChangeValue/",
        new ShipmentChangeSaveChangeValueParameter()
        {
            OFF_Id = OFF_Id,
            SCV_Id = SCV_Id,
            SCV_SCA_Id = SCV_SCA_Id,
            SCV_SCE_Id = SCV_SCE_Id,
            SCV_ADR_Id = SCV_ADR_Id,
            SCV_PIT_Id = SCV_PIT_Id,
            SCV_PAC_Id = SCV_PAC_Id,
            SCV_DAM_Id = SCV_DAM_Id,
            SCV_DLB_Id = SCV_DLB_Id,
            SCV_Value = SCV_Value
        });
    }
}
