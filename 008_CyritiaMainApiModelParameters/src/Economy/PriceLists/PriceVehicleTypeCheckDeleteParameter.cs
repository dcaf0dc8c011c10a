/*
 * Holds OFF_Id, PVT_Id and ParentId_Transport as settable Int32 values with no checks.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceVehicleTypeCheckDeleteParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PVT_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
