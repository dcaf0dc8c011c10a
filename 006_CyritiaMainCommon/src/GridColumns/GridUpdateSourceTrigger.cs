/*
 * Source update triggers; Default is value 0, so an unset field uses it.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridUpdateSourceTrigger
    {
        Default,
        PropertyChanged,
        LostFocus,
        Explicit
    }
}
