/*
 * Wraps one WorkType in mod; default! leaves it null until assigned and only silences nullable
 * warnings.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class WorkTypeSaveParameter
    {
        public WorkType mod { get; set; } = default!;
    }
}
