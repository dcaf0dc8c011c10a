using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    /// <summary>
    /// Scoped request keyed on one customer id.
    /// </summary>
    public class OrderSetAsPayingCustomerParameter
    {
        public int OFF_Id { get; set; }

        public int CUS_Id { get; set; }
    }
}
