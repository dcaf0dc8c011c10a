/*
 * Sends free-text messages and flags them as confirmed or noticed by OFF_Id and FTM_Id.
 * SendMessage takes every FTM_ field, including employee, vehicle and shipment ids, direction,
 * text and creation time, and returns a FreeTextMessage.
 */
using System;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.Action;

public interface IFreeTextMessageAction
{
	FreeTextMessage SendMessage(
		int OFF_Id,
		int FTM_Id,
		int FTM_EMP_OFF_Id,
		int FTM_EMP_Id,
		int FTM_EMP_Id_Outgoing,
		int FTM_VHC_OFF_Id,
		int FTM_VHC_Id,
		int FTM_SHI_Id,
		bool FTM_Outgoing,
		bool FTM_Confirmed,
		string FTM_Text,
		DateTime FTM_Created);

	bool SetConfirmed(int OFF_Id, int FTM_Id);

	bool SetNoticed(int OFF_Id, int FTM_Id);
}
