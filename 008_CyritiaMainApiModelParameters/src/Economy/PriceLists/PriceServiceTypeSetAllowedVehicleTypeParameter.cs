/*
 * Carries OFF_Id, PST_Id, PVT_Id, ParentId_Transport and the Allow flag as plain settable
 * properties with no logic.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeSetAllowedVehicleTypeParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PST_Id { get; set; }
		public Int32 PVT_Id { get; set; }
		public Boolean Allow { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
