/*
 * Carries OFF_Id and VHC_Id_Trailer as two integers that are 0 unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetTrailerLastShipmentsParameter
    {
        public int OFF_Id { get; set; }

        public int VHC_Id_Trailer { get; set; }
    }
}
