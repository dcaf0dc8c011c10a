/*
 * Carries OFF_Id, PZC_Id and ParentId_Transport; each is an Int32 that reads 0 when unset.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneCollectionDeleteParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
