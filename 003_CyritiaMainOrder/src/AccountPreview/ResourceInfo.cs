/*
 * Holds four resource ids (office, employee, vehicle and subcontractor), either passed in directly
 * or copied from a crediting unit or a shipment; the parameterless constructor leaves all four at
 * zero.
 */
using Cyritia.Main.Order.Data;
using System.Diagnostics.CodeAnalysis;

namespace Cyritia.Main.Order.AccountPreview
{
    public class ResourceInfo
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
        public int VHC_Id { get; set; }
        public int SCO_Id { get; set; }
        public ResourceInfo() { }
        public ResourceInfo(int OFF_Id, int EMP_Id, int VHC_Id, int SCO_Id)
        {
            this.OFF_Id = OFF_Id;
            this.EMP_Id = EMP_Id;
            this.VHC_Id = VHC_Id;
            this.SCO_Id = SCO_Id;
        }

        /// <summary>
        /// Both mapping constructors take the source's resource office field as OFF_Id and chain to
        /// the four-argument constructor.
        /// </summary>
        public ResourceInfo(ResourceCreditingUnit rcu) : this(rcu.RCU_OFF_Id_Resource, rcu.RCU_EMP_Id, rcu.RCU_VHC_Id, rcu.RCU_SCO_Id) { }
        public ResourceInfo(Shipment shi) : this(shi.SHI_OFF_Id_Resource, shi.SHI_EMP_Id, shi.SHI_VHC_Id, shi.SHI_SCO_Id) { }
    }
}
