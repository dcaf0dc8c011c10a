/*
 * Holds OFF_Id, COU_Id and a COU_Active flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountrySetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
        public bool COU_Active { get; set; }
    }
}
