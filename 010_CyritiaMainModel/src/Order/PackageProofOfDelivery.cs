/*
 * Links one package to one proof of delivery, plus a PPD_PSC_Id read through CheckForNullInteger.
 * Load fills only the ids and leaves the Package and ProofOfDelivery references unset.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class PackageProofOfDelivery : OrderModelBase
    {
        public override int Id { get => this.PPD_Id; set => this.PPD_Id = value; }
        public int PPD_Id { get; set; }
        public int PPD_PAC_Id { get; set; }
        public int PPD_POD_Id { get; set; }
        public int PPD_PSC_Id { get; set; }

        public Package Package { get; set; }
        public ProofOfDelivery ProofOfDelivery { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PPD_Id = (int)dr["PPD_Id"];
            PPD_PAC_Id = (int)dr["PPD_PAC_Id"];
            PPD_POD_Id = (int)dr["PPD_POD_Id"];
            PPD_PSC_Id = Util.CheckForNullInteger(dr["PPD_PSC_Id"]);

            // Runs only after all ids are set.
            this.SetOriginalValues<PackageProofOfDelivery>(); ;
        }
    }
}
