/*
 * Holds OFF_Id, the SEL_Id_From and SEL_Id_To pair, and ParentId_Transport as plain settable Int32
 * properties.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceServiceTypeCopyRootParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 SEL_Id_From { get; set; }
		public Int32 SEL_Id_To { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
