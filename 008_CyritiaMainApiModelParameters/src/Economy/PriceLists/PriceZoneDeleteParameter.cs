/*
 * Carries OFF_Id, PZO_Id and ParentId_Transport as plain Int32 properties.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneDeleteParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZO_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
