/*
 * Carries OFF_Id, PVT_Id, ParentId_Transport and the PVT_Active flag, which reads false unless
 * explicitly set.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceVehicleTypeSetActiveParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PVT_Id { get; set; }
		public Boolean PVT_Active { get; set; }
		public Int32 ParentId_Transport { get; set; }

    }
}
