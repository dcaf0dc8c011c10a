/*
 * Holds OFF_Id, COU_Id and an Up flag, which default to 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountryChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
        public bool Up { get; set; }
    }
}
