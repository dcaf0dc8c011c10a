/*
 * Carries OFF_Id, EMP_Id and VHC_Id as three integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderGetWorkingSessionParameter
    {
        public int OFF_Id { get; set; }

        public int EMP_Id { get; set; }

        public int VHC_Id { get; set; }
    }
}
