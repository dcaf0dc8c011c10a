/*
 * Log query input: MainSearchMode and SubSearchMode values from WrongLocationLog, EMP_Id and
 * HUB_Id ints, a SearchString, a date range that is not nullable, and the Showinactive flag.
 */
using static Cyritia.Main.Model.Orders.WrongLocationLog;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class WrongLocationLogGetAllParameter
{
	public int OFF_Id { get; set; }
	public MainSearchMode MainMode { get; set; }
	public SubSearchMode SubMode { get; set; }
	public int EMP_Id { get; set; }
	public int HUB_Id { get; set; }
	public string SearchString { get; set; }
	public DateTime DateFrom { get; set; }
	public DateTime DateTo { get; set; }
	public bool Showinactive { get; set; }

}
