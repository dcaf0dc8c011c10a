/*
 * Wraps one ResourcePriceAccess in mod; default! leaves it null until assigned and only silences
 * nullable warnings.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ResourcePriceAccessSaveParameter
    {
        public ResourcePriceAccess mod { get; set; } = default!;
    }
}
