/*
 * Binding modes for grid columns; Default is last, so default(GridBindingMode) is TwoWay.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum GridBindingMode
    {
        TwoWay,
        OneWay,
        OneTime,
        OneWayToSource,
        Default
    }
}
