/*
 * Plain holder pairing CCS_Id_Emission with a siblings value and an emissions value.
 */
namespace Cyritia.Main.Model.Order
{
    public class ConsignmentEmission
    {
        public int CCS_Id_Emission { get; set; }
        public decimal SiblingsValue { get; set; }
        public decimal EmissionsValue { get; set; }

    }

}
