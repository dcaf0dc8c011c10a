/*
 * Pairs OFF_Id and USR_Id; each is 0 when left unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class InternetOrdersGetOfficesParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
