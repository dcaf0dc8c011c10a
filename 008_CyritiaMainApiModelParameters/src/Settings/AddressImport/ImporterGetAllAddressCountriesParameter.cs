/*
 * Holds only OFF_Id, an integer that defaults to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings.AddressImport
{
    public class ImporterGetAllAddressCountriesParameter
    {
        public int OFF_Id { get; set; }
    }
}
