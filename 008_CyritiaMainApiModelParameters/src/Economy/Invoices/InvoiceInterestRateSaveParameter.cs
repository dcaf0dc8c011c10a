/*
 * Wraps one InvoiceInterestRate in mod, which is null when not supplied.
 */
using Cyritia.Main.Model;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceInterestRateSaveParameter
	{
		public InvoiceInterestRate mod { get; set; }
	}
}
