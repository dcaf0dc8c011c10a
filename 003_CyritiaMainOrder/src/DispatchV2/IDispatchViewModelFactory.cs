/*
 * Builds a DispatchViewModel for an office, a set of REG_Ids and an onlyShipments flag. The second
 * overload also takes explicit IGlobalData and IUserOfficeSetting instances.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Order.DispatchV2;

public interface IDispatchViewModelFactory
{
	DispatchViewModel Create(int OFF_Id, List<int> REG_Ids, bool onlyShipments, string callingTestName = "");

	DispatchViewModel Create(int OFF_Id, List<int> REG_Ids, bool onlyShipments, Main.Common.IGlobalData globalData, IUserOfficeSetting userOfficeSetting, string callingTestName = "");
}
