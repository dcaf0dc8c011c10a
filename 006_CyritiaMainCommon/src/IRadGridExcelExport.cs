/*
 * Exports a grid to Excel; the grid is passed untyped as object.
 */
namespace Cyritia.Main.Common
{
    public interface IRadGridExcelExport
    {
        void ExportToExcel(object radGridView);
    }
}
