/*
 * A plain bag of fields for an invoice run: dates, ids, text and limits. FromDate is the only
 * nullable date, so it can be left unset.
 */
using NodaTime;

namespace Cyritia.Main.Model;

public class CreateInvoiceSettings
{
	public LocalDate? FromDate;
	public LocalDate InvoiceDate;
	public LocalDate UntilDate;
	public LocalDate ValueDate;
	public LocalDate AccountingDate;
	public int USR_Id;
	public int REG_Id;
	public string InvoiceText;
	public bool DirectInvoiceOnly;
	public decimal MinimumAmount;
	public int ApplyFee;
}
