/*
 * Carries OFF_Id and TAR_Id, both ints defaulting to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int TAR_Id { get; set; }
    }
}
