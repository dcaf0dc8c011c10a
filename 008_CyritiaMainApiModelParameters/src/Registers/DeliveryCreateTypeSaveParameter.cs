/*
 * Wraps one DeliveryCreateType from Cyritia.Main.Model as mod, null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class DeliveryCreateTypeSaveParameter
    {
        public DeliveryCreateType mod { get; set; }
    }
}
