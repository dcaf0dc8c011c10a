/*
 * Carries OFF_Id, PLI_Id, PST_Id and ParentId_Transport as settable Int32 values, each 0 when
 * unset.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListDeletePriceBindingsParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Int32 PST_Id { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
