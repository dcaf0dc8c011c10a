/*
 * Has the same five members as the customer-login parameter: three int ids plus Username and
 * Password strings.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderService;

public class OrderServiceGetFreightBillReportParameter
{
	public int OFF_Id { get; set; }
	public int CUS_Id { get; set; }
	public int EDT_Id { get; set; }
	public string Username { get; set; }
	public string Password { get; set; }
}
