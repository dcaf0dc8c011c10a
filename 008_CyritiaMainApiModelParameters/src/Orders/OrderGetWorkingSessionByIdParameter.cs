/*
 * Holds OFF_Id and WSE_Id, two integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderGetWorkingSessionByIdParameter
    {
        public int OFF_Id { get; set; }

        public int WSE_Id { get; set; }
    }
}
