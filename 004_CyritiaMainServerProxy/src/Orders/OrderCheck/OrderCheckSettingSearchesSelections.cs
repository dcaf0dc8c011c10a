/*
 * Saves and deletes order check search selections through the injected ICallerBase, passing a
 * parameter object and null to RestCall<T> and returning its result directly. Routes begin with
 * "/OrdersOrderCheckOrderCheckSettingSearchesSelections/", built from the namespace path and the
 * class name.
 */
using Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;
using Cyritia.Main.Server.Interfaces.Orders.OrderCheck;

namespace Cyritia.Main.ServerProxy.Orders.OrderCheck;

public class OrderCheckSettingSearchesSelections : IOrderCheckSettingSearchesSelections
{
    /// <summary>
    /// Set once in the constructor and used by both methods.
    /// </summary>
    private readonly ICallerBase _callerBase;
    public OrderCheckSettingSearchesSelections(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }
    /// <summary>
    /// Unlike OrderCheckSettingSearches.Save, this Save takes OST_Id, so that identifier travels
    /// with the data, and OST_OSS_Id is sent alongside it. Each filter here is a single int rather
    /// than a list, and OST_STS_Any and the _None arguments are ints as well. None of them is
    /// checked before it is copied into the parameter object.
    /// </summary>
    public int Save(int OFF_Id, int OST_Id, int OST_OSS_Id, int OST_DEL_STS_Id, int OST_DCT_Id, int OST_REG_Id, int OST_PST_Id, int OST_PVT_Id, int OST_TRA_Id, int OST_CNT_Id, int OST_OCT_Id, int OST_USR_Id, int OST_EMP_Id, int OST_VHC_Id, int OST_VHC_Id_Trailer, int OST_SUP_Id, int OST_SCO_Id, int OST_CON_Id, int OST_CPR_Id, int OST_STY_Id, int OST_DEO_Id, int OST_FFT_Id, int OST_FFT_Id_Missing, int OST_HUB_Id_From, int OST_HUB_Id_To, int OST_HUB_Id, int OST_DAT_Id, int OST_DAE_Id, int OST_DAR_Id, int OST_APA_Id, int OST_PSY_Id, int OST_HUB_Id_Scan, int OST_STS_Any, int OST_REG_None, int OST_TRA_None, int OST_CNT_None, int OST_OCT_None, int OST_CPR_None, int OST_DEO_None, int OST_DAE_None, int OST_DAR_None, int OST_APA_None)
    {
        return _callerBase.RestCall<int>("/OrdersOrderCheckOrderCheckSettingSearchesSelections/Save/", new OrderCheckSettingSearchesSelectionsSaveParameter(){OFF_Id = OFF_Id, OST_Id = OST_Id, OST_OSS_Id = OST_OSS_Id, OST_DEL_STS_Id = OST_DEL_STS_Id, OST_DCT_Id = OST_DCT_Id, OST_REG_Id = OST_REG_Id, OST_PST_Id = OST_PST_Id, OST_PVT_Id = OST_PVT_Id, OST_TRA_Id = OST_TRA_Id, OST_CNT_Id = OST_CNT_Id, OST_OCT_Id = OST_OCT_Id, OST_USR_Id = OST_USR_Id, OST_EMP_Id = OST_EMP_Id, OST_VHC_Id = OST_VHC_Id, OST_VHC_Id_Trailer = OST_VHC_Id_Trailer, OST_SUP_Id = OST_SUP_Id, OST_SCO_Id = OST_SCO_Id, OST_CON_Id = OST_CON_Id, OST_CPR_Id = OST_CPR_Id, OST_STY_Id = OST_STY_Id, OST_DEO_Id = OST_DEO_Id, OST_FFT_Id = OST_FFT_Id, OST_FFT_Id_Missing = OST_FFT_Id_Missing, OST_HUB_Id_From = OST_HUB_Id_From, OST_HUB_Id_To = OST_HUB_Id_To, OST_HUB_Id = OST_HUB_Id, OST_DAT_Id = OST_DAT_Id, OST_DAE_Id = OST_DAE_Id, OST_DAR_Id = OST_DAR_Id, OST_APA_Id = OST_APA_Id, OST_PSY_Id = OST_PSY_Id, OST_HUB_Id_Scan = OST_HUB_Id_Scan, OST_STS_Any = OST_STS_Any, OST_REG_None = OST_REG_None, OST_TRA_None = OST_TRA_None, OST_CNT_None = OST_CNT_None, OST_OCT_None = OST_OCT_None, OST_CPR_None = OST_CPR_None, OST_DEO_None = OST_DEO_None, OST_DAE_None = OST_DAE_None, OST_DAR_None = OST_DAR_None, OST_APA_None = OST_APA_None}, null);
    }
    /// <summary>
    /// Takes only OFF_Id and OST_Id and returns RestCall's bool unchanged.
    /// </summary>
    public bool Delete(int OFF_Id, int OST_Id)
    {
        return _callerBase.RestCall<bool>("/OrdersOrderCheckOrderCheckSettingSearchesSelections/Delete/", new OrderCheckSettingSearchesSelectionsDeleteParameter(){OFF_Id = OFF_Id, OST_Id = OST_Id}, null);
    }
}
