
/*
 * Holds OFF_Id and a phone number kept as a string, so leading zeros and symbols stay intact.
 */
namespace Cyritia.Main.Api.Model.Parameters.CTI
{
    public class LookupGetCustomerByTelephoneNumberParameter
    {
        public int OFF_Id { get; set; }
        public string number { get; set; }
    }
}
