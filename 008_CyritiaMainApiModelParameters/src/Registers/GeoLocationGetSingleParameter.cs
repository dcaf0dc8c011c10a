namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    /// <summary>
    /// Carries an OFF_Id together with a GLO_Id, each 0 when not assigned.
    /// </summary>
    public class GeoLocationGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int GLO_Id { get; set; }
    }
}
