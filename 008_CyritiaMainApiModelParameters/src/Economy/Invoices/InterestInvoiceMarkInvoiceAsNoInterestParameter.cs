/*
 * Pairs OFF_Id with IIN_Id; both stay 0 if the caller omits them.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceMarkInvoiceAsNoInterestParameter
	{
		public int OFF_Id { get; set; }
		public int IIN_Id { get; set; }
	}
}
