/*
 * Carries OFF_Id and PLI_Id as two plain integers that start at 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderGetExpenseTypesParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
    }
}
