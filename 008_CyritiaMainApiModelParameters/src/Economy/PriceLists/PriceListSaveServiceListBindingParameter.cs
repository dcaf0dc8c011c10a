/*
 * Carries OFF_Id, PLI_Id, SEL_Id, PZC_Id and ParentId_Transport together with the Bound flag,
 * which reads false when not set.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListSaveServiceListBindingParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Int32 SEL_Id { get; set; }
		public Int32 PZC_Id { get; set; }
		public Boolean Bound { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
