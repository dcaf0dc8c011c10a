/*
 * Carries OFF_Id, PZC_Id, ParentId_Transport and the Up flag, which defaults to false.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneCollectionChangeOrderParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Boolean Up { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
