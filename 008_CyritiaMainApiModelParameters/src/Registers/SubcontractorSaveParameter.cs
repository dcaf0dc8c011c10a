/*
 * Wraps one Subcontractor instance in mod, which stays null until it is assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SubcontractorSaveParameter
    {
        public Subcontractor mod { get; set; }
    }
}
