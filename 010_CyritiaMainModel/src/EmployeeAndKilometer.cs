/*
 * Pairs an optional employee id with an optional kilometer stop value.
 */
namespace Cyritia.Main.Model
{
    public class EmployeeAndKilometer
    {
        public int? EMP_Id { get; set; }
        public int? WSE_KilometerStop { get; set; }

        public EmployeeAndKilometer(){}
    }
}
