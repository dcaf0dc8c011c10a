/*
 * Pairs a package id with its latest status and a status list that starts empty, not null.
 */
namespace Cyritia.Main.Order.TrackAndTrace
{
  public class PackageStatusData
  {
    public PackageStatusData() => Statuses = [];

    public string PAC_PackageId { get; set; }

    public StatusData Latest_Package_Status { get; set; }

    public List<StatusData> Statuses { get; set; }
  }
}
