/*
 * Declares the value and tag search modes for terminology lookups.
 */
namespace Cyritia.Main.Model.Settings
{
    public class Terminology
    {
        public enum SearchMode
        {
            Value,
            Tag,
        }

        public Terminology()
        {
        }
    }
}
