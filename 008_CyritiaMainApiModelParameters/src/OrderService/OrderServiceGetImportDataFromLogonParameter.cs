/*
 * Carries OFF_Id and EDT_Id with Username and Password strings; nothing here checks that they are
 * non-empty.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderService;

public class OrderServiceGetImportDataFromLogonParameter
{
	public int OFF_Id { get; set; }
	public string Username { get; set; }
	public string Password { get; set; }
	public int EDT_Id { get; set; }
}
