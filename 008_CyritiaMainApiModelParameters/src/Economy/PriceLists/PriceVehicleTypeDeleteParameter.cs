/*
 * Carries OFF_Id, PVT_Id and ParentId_Transport; unset members read 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceVehicleTypeDeleteParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PVT_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
