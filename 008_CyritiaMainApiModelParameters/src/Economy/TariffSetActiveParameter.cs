/*
 * Carries OFF_Id, TAR_Id and a TAR_Active flag that stays false unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class TariffSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int TAR_Id { get; set; }
        public bool TAR_Active { get; set; }
    }
}
