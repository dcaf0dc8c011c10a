/*
 * Plain property bag of Int32 ids and two Boolean flags; nothing here checks or combines the
 * values.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListChangeOrderParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Boolean up { get; set; }
		public Int32 ParentId_Transport { get; set; }
		public Boolean Up { get; set; }
	}
}
