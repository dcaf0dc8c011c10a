/*
 * Pairs a PriceListServiceTypeModel in mod, null unless set, with ParentId_Transport, which reads
 * 0 when unset.
 */
using System;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListSavePriceListServiceTypeParameter
	{
		public PriceListServiceTypeModel mod { get; set; }
		public Int32 ParentId_Transport { get; set; }
	}
}
