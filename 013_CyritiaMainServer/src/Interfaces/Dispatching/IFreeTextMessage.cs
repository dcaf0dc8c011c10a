using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

/// <summary>
/// Saves free text messages between the office and drivers or vehicles and tracks their noticed and
/// confirmed state.
/// </summary>
public interface IFreeTextMessage
{
    /// <summary>
    /// New message or additional message in a group.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FTM_Id">Any existing free text message</param>
    /// <param name="FTM_EMP_OFF_Id">Only used if receiver is employee</param>
    /// <param name="FTM_EMP_Id">The receiver employee</param>
    /// <param name="FTM_EMP_Id_Outgoing">For new messages, the sender</param>
    /// <param name="FTM_VHC_OFF_Id">Only used if receiver is vehicle</param>
    /// <param name="FTM_VHC_Id">The receiver vehicle</param>
    /// <param name="FTM_SHI_Id">Optional, only shipment related messages should have a value</param>
    /// <param name="FTM_Outgoing">Incoming or outgoing</param>
    /// <param name="FTM_Confirmed">Message received on remote</param>
    /// <param name="FTM_Text">Message text</param>
    /// <param name="FTM_Created">The creation time</param>
    /// <returns></returns>
    DataContainer Save(int OFF_Id, int FTM_Id, int FTM_EMP_OFF_Id, int FTM_EMP_Id, int FTM_EMP_Id_Outgoing, int FTM_VHC_OFF_Id, int FTM_VHC_Id, int FTM_SHI_Id, bool FTM_Outgoing, bool FTM_Confirmed, string FTM_Text, DateTime FTM_Created);

    /// <summary>
    /// Update message FreeTextMessage as noticed
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FTM_Id"></param>
    /// <returns></returns>
    DataContainer SetNoticed(int OFF_Id, int FTM_Id);

    /// <summary>
    /// Update message FreeTextMessage as confirmed (which means we got a confirmation from driver (they noticed the message))
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="FTM_Id"></param>
    /// <returns></returns>
    DataContainer SetConfirmed(int OFF_Id, int FTM_Id);
}
