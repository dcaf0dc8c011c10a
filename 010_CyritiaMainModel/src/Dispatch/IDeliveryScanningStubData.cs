/*
 * Groups a delivery's scan and stub lists with its change time and a byte update counter. The
 * lists are get-only, so the list contents can change but the lists themselves cannot be replaced.
 */
namespace Cyritia.Main.Model.Dispatch;

public interface IDeliveryScanningStubData
{
    DateTime DEL_Changed { get; set; }
    byte DEL_ScanningStubsUpdateCounter { get; set; }
    List<FreightBillScan> FreightBillScans { get; }
    List<PackageScan> PackageScans { get; }
    List<PackageStub> PackagesStubs { get; }
}
