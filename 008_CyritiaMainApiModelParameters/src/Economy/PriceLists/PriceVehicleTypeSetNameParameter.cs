/*
 * Holds OFF_Id, PVT_Id, ParentId_Transport and the PVT_Name string, which stays null unless
 * assigned.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceVehicleTypeSetNameParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PVT_Id { get; set; }
		public String PVT_Name { get; set; }
		public Int32 ParentId_Transport { get; set; }

    }
}
