/*
 * Holds OFF_Id with UserName and Password strings, both null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Customer
{
    public class LoginCheckLoginParameter
    {
        public int OFF_Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
