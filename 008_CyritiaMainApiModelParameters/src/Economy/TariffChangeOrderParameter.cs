/*
 * Carries OFF_Id, TAR_Id and one bool property, defaulting to 0, 0 and false.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int TAR_Id { get; set; }
        public bool Up { get; set; }
    }
}
