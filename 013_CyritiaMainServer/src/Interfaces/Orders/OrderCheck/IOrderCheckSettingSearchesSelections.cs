/*
 * Declares save and delete for the selection rows of a saved order check search, which hold one id
 * per filter dimension.
 */
namespace Cyritia.Main.Server.Interfaces.Orders.OrderCheck
{
    public interface IOrderCheckSettingSearchesSelections
    {
        /// <summary>
        /// OST_OSS_Id links the row to its saved search. Each remaining int holds a single id for
        /// one dimension, and the _None and OST_STS_Any ints sit beside them as separate flags
        /// stored as ints.
        /// </summary>
        int Save(int OFF_Id, int OST_Id, int OST_OSS_Id, int OST_DEL_STS_Id, int OST_DCT_Id, int OST_REG_Id, int OST_PST_Id, int OST_PVT_Id, int OST_TRA_Id, int OST_CNT_Id, int OST_OCT_Id, int OST_USR_Id, int OST_EMP_Id, int OST_VHC_Id, int OST_VHC_Id_Trailer, int OST_SUP_Id, int OST_SCO_Id, int OST_CON_Id, int OST_CPR_Id, int OST_STY_Id, int OST_DEO_Id, int OST_FFT_Id, int OST_FFT_Id_Missing, int OST_HUB_Id_From, int OST_HUB_Id_To, int OST_HUB_Id, int OST_DAT_Id, int OST_DAE_Id, int OST_DAR_Id, int OST_APA_Id, int OST_PSY_Id, int OST_HUB_Id_Scan, int OST_STS_Any, int OST_REG_None, int OST_TRA_None, int OST_CNT_None, int OST_OCT_None, int OST_CPR_None, int OST_DEO_None, int OST_DAE_None, int OST_DAR_None, int OST_APA_None);
        bool Delete(int OFF_Id, int OST_Id);
    }
}
