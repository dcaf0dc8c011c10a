/*
 * Declares a factory that creates a ReportItemBarCode for an OFF_Id value.
 */
namespace Cyritia.Main.Report.Items;

public interface IReportItemBarCodeFactory
{
    ReportItemBarCode Create(int OFF_Id);
}
