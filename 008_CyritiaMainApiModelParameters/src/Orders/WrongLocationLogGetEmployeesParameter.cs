/*
 * Holds only OFF_Id, which stays 0 unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class WrongLocationLogGetEmployeesParameter
{
	public int OFF_Id { get; set; }
}
