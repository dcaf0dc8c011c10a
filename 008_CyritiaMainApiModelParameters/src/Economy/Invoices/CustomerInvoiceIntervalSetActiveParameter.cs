/*
 * Holds OFF_Id, CII_Id and CII_Active; an omitted CII_Active is read as false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CustomerInvoiceIntervalSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int CII_Id { get; set; }
		public bool CII_Active { get; set; }
	}
}
