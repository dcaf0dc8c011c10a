/*
 * Three kinds of command source; GridView is value 0 and therefore the default.
 */
namespace Cyritia.Main.Common.GridColumns
{
    public enum CommandSourceTypes
    {
        GridView,
        UserControl,
        SyncFusionGridPadreContext
    }
}
