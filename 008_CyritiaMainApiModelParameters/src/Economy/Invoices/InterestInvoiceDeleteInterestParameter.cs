/*
 * Pairs OFF_Id with IIN_Id; an omitted IIN_Id stays 0 rather than null.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceDeleteInterestParameter
	{
		public int OFF_Id { get; set; }
		public int IIN_Id { get; set; }
	}
}
