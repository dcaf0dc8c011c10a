/*
 * Carries OFF_Id, PST_Id, SEL_Id_To and ParentId_Transport, all plain Int32 values defaulting to
 * 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeCopyParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PST_Id { get; set; }
		public Int32 SEL_Id_To { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
