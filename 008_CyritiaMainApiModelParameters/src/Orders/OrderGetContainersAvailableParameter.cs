/*
 * Carries OFF_Id, CON_COT_Id and a DateFrom and DateTo pair of NodaTime LocalDate values; both
 * dates are non-nullable, so an unset one holds the struct default.
 */
using Cyritia.Main.Model;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderGetContainersAvailableParameter
    {
        public int OFF_Id { get; set; }

        public int CON_COT_Id { get; set; }

        public LocalDate DateFrom { get; set; }

        public LocalDate DateTo { get; set; }
    }
}
