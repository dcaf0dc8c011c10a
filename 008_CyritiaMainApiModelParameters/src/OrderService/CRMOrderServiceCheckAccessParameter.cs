/*
 * Carries OFF_Id with username and password as plain strings, each null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderService
{
    public class CRMOrderServiceCheckAccessParameter
    {
        public int OFF_Id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }
}
