namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    /// <summary>
    /// Request body for creating an unsaved ferry departure with the defaults of the given office.
    /// </summary>
    public class FerryDepartureGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
