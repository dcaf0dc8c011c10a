/*
 * Printer settings for one USR_Id and HUB_Id pair, plus TPP_Id. It holds three TPP_REP_Id ints and
 * four TPP_*Printer strings; the strings are null when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TerminalPrintingSaveTerminalPrinterSettingsParameter
{
	public int OFF_Id { get; set; }
	public int USR_Id { get; set; }
	public int HUB_Id { get; set; }
	public int TPP_Id { get; set; }
	public int TPP_REP_Id_Label { get; set; }
	public int TPP_REP_Id_FreightBill { get; set; }
	public int TPP_REP_Id_SortLabel { get; set; }
	public string TPP_LabelPrinter { get; set; }
	public string TPP_FreightBillPrinter { get; set; }
	public string TPP_SortLabelPrinter { get; set; }
	public string TPP_AssignmentListPrinter { get; set; }
}
