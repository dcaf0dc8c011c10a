/*
 * Carries OFF_Id, PVT_Id and ParentId_Transport as plain Int32 values with no logic.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceVehicleTypeGetAllowedServiceTypesParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PVT_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
