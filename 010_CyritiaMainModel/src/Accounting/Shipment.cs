/*
 * Holds the accounting fields of a shipment, including a sharing factor and an optional link to a
 * consignment delivery.
 */
namespace Cyritia.Main.Model.Accounting
{
    public class Shipment
    {

        #region Properties

        public int SHI_Id { get; set; }
        public int SHI_ROU_Id { get; set; }
        public int SHI_REG_Id { get; set; }
        public int SHI_STY_Id { get; set; }
        public int SHI_TRA_Id { get; set; }
        public decimal SHI_SharingFactor { get; set; }
        public int SHI_DEL_Id_Consignment { get; set; }
        public Delivery Consignment { get; set; }
        public bool IsConsigned
        {
            get
            {
                // A consignment id of 0 means there is none. IsConsigned tests the id and not the
                // Consignment object, so it can be true while Consignment is still null.
                return SHI_DEL_Id_Consignment != 0;
            }
        }


        #endregion

    }
}
