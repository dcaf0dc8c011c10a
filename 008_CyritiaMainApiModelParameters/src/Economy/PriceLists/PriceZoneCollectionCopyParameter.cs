/*
 * Carries OFF_Id, PZC_Id, SEL_Id_To and ParentId_Transport, all plain Int32 properties defaulting
 * to 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceZoneCollectionCopyParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Int32 SEL_Id_To { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
