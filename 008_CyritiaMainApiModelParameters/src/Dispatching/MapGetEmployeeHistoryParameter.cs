/*
 * Carries three int ids and a dateFrom/dateTo pair; both dates are non-nullable, so unset ones
 * read as DateTime.MinValue rather than null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using System;

public class MapGetEmployeeHistoryParameter
{
    public int OFF_Id { get; set; }
    public int EMP_Id { get; set; }
    public int USR_Id { get; set; }
    public DateTime dateFrom { get; set; }
    public DateTime dateTo { get; set; }
}
