/*
 * Flat holder of PLI_ ids, texts, Boolean switches and a NodaTime date range, plus OFF_Id,
 * ParentId_Transport and mod; nothing in the class links the fields.
 */
using System;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class PriceListSaveParameter
	{
		public Int32 OFF_Id { get; set; }
		public Int32 PLI_Id { get; set; }
		public Int32 PLI_CUR_Id { get; set; }
		public Int32 PLI_PLI_Id_Parent { get; set; }
		public Int32 PLI_TAX_Id { get; set; }
		public Int32 PLI_WCA_Id { get; set; }
		public Int32 PLI_REG_Id { get; set; }
		public Boolean PLI_ResourcePriceList { get; set; }
		public String PLI_Name { get; set; }
		public String PLI_InternetName { get; set; }
		public String PLI_Descr { get; set; }
		public Boolean PLI_Private { get; set; }
		public Boolean PLI_AvailInternet { get; set; }
		public Boolean PLI_UsePriceListServiceType { get; set; }
		public Boolean PLI_UseCheapestPriceCollection { get; set; }
		/// <summary>
		/// PLI_StartDate is a non-nullable struct and always has a value; only PLI_EndDate can be
		/// left null.
		/// </summary>
		public LocalDate PLI_StartDate { get; set; }
		public LocalDate? PLI_EndDate { get; set; }
		public Int32 ParentId_Transport { get; set; }
		/// <summary>
		/// mod is null until set and is not kept in step with the flat fields.
		/// </summary>
		public Cyritia.Main.Model.PriceList mod { get; set; }
	}
}
