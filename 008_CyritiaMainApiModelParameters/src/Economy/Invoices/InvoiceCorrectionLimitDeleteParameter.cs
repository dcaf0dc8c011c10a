/*
 * Pairs OFF_Id with one CorrectionLimitRowModel in row, which is null unless supplied.
 */
using Cyritia.Main.Model;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCorrectionLimitDeleteParameter
	{
		public int OFF_Id { get; set; }
		public CorrectionLimitRowModel row { get; set; }
	}
}
