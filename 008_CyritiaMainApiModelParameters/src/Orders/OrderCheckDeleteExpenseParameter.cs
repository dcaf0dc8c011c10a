/*
 * Carries OFF_Id and PEX_Id, two integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderCheckDeleteExpenseParameter
    {
        public int OFF_Id { get; set; }

        public int PEX_Id { get; set; }
    }
}
