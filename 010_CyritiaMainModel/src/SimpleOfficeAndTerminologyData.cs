/*
 * Bundles an office list and a terminology list; both start null until assigned.
 */
namespace Cyritia.Main.Model
{
    public class SimpleOfficeAndTerminologyData : ModelBase
    {
        public List<SimpleOfficeData> Offices { get; set; }
        public List<SimpleTerminologyData> Terminologies { get; set; }
    }
}
