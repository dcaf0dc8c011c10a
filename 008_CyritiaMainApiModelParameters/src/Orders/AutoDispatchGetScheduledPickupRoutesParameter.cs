/*
 * Looks up scheduled pickup routes for one street address in country COU_Id, with the same fields
 * as its Model-named twin.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AutoDispatchGetScheduledPickupRoutesParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string StreetNo { get; set; }
    }
}
