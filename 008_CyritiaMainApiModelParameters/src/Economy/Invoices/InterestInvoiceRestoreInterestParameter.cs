/*
 * Pairs OFF_Id with IIN_Id; IIN_Id is 0, not null, when left out.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceRestoreInterestParameter
	{
		public int OFF_Id { get; set; }
		public int IIN_Id { get; set; }
	}
}
