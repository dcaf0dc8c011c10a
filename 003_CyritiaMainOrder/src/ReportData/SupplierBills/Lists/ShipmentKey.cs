/*
 * Value key for a shipment resource made of office, shipment, resource office, employee, vehicle
 * and SCO_Id values, plus a resource type.
 */
using Model_MRT = Cyritia.Main.Model.Tables.MRT_MasterResourceType;

namespace Cyritia.Main.Order.ReportData.SupplierBills.Lists;

public struct ShipmentKey 
{
    public int OFF_Id;
    public int SHI_Id;
    public int OFF_Id_Resource;
    public int EMP_Id;
    public int VHC_Id;
    public int SCO_Id;
    public Model_MRT MRT_Id;
    
    public ShipmentKey(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, Model_MRT MRT_Id)
    {
        this.OFF_Id = OFF_Id;
        this.SHI_Id = SHI_Id;
        this.OFF_Id_Resource = OFF_Id_Resource;
        this.SCO_Id = SCO_Id;
        this.MRT_Id = MRT_Id;
        // A vehicle resource drops the employee id and an employee resource drops the vehicle id,
        // so only the applicable id counts; for example, Vehicle with EMP_Id 5 stores 0.
        this.EMP_Id = MRT_Id == Model_MRT.Vehicle ? 0 : EMP_Id;
        this.VHC_Id = MRT_Id == Model_MRT.Employee ? 0 : VHC_Id;
    }
    
    /// <summary>
    /// MRT_Id takes no part in hashing or equality, so keys that differ only in resource type hash
    /// and compare the same.
    /// </summary>
    public override int GetHashCode()
    {
        return OFF_Id.GetHashCode() ^ SHI_Id.GetHashCode() ^ OFF_Id_Resource.GetHashCode() ^ 
            EMP_Id.GetHashCode() ^ VHC_Id.GetHashCode() ^ SCO_Id.GetHashCode();
    }
    
    public override bool Equals(object obj) => (obj is ShipmentKey) && (this == (ShipmentKey)obj);

    public static bool operator ==(ShipmentKey x, ShipmentKey y) =>
        x.SHI_Id == y.SHI_Id && x.EMP_Id == y.EMP_Id && x.VHC_Id == y.VHC_Id && x.SCO_Id == y.SCO_Id && 
        x.OFF_Id == y.OFF_Id && x.OFF_Id_Resource == y.OFF_Id_Resource;
    
    public static bool operator !=(ShipmentKey x, ShipmentKey y) => !(x == y);
}
