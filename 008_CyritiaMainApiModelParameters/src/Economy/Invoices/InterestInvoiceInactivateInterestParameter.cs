/*
 * Pairs OFF_Id with IIN_Id; IIN_Id is a plain int, 0 when absent.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceInactivateInterestParameter
	{
		public int OFF_Id { get; set; }
		public int IIN_Id { get; set; }
	}
}
