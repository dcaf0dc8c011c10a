/*
 * Carries OFF_Id, PVT_Id, ParentId_Transport and the Up flag, which is false unless set.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceVehicleTypeChangeOrderParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PVT_Id { get; set; }
		public Boolean Up { get; set; }
		public Int32 ParentId_Transport { get; set; }

    }
}
