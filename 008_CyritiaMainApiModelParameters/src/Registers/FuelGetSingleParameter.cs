namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    /// <summary>
    /// Carries an OFF_Id together with a FUE_Id, each 0 when not assigned.
    /// </summary>
    public class FuelGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int FUE_Id { get; set; }
    }
}
