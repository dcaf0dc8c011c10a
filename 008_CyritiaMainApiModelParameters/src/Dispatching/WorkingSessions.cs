/*
 * Inputs that set a working session's employee or vehicle by WSE_Id, each with a USR_Id, plus a
 * username and password lookup scoped by OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching
{
    public class VehiclesUpdateEmployeeParameter
    {
        public int OFF_Id { get; set; }
        public int WSE_Id { get; set; }
        public int EMP_Id { get; set; }
        public int USR_Id { get; set; }
    }

    public class WorkingSessionUpdateVehicleParameter
    {
        public int OFF_Id { get; set; }
        public int WSE_Id { get; set; }
        public int VHC_Id { get; set; }
        public int USR_Id { get; set; }
    }

    public class WorkingSessionGetEmployeeWithPasswordParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Both strings are held exactly as set and default to null.
        /// </summary>
        public string EMP_Username { get; set; }
        public string EMP_Password { get; set; }
    }
}
