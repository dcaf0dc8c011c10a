using Cyritia.Main.Model.DriverSummary;

namespace Cyritia.Main.Server.Interfaces.Reports.Queries
{
    /// <summary>
    /// Declares four summaries, each returning Summary for a date range with an IncludeFuelExtra
    /// flag. Driver summaries take EMP_Id and vehicle summaries take VHC_Id, and each kind has a
    /// working-session form and an orders form.
    /// </summary>
    public interface IDriverSummary
    {
        Summary GetDriverSummaryDataForWorkingSession(int OFF_Id, int EMP_Id, DateTime StartDate,
            DateTime EndDate, bool IncludeFuelExtra);
        Summary GetDriverSummaryDataForOrders(int OFF_Id, int EMP_Id, DateTime StartDate, DateTime EndDate,
            bool IncludeFuelExtra);
        Summary GetVehicleSummaryDataForWorkingSession(int OFF_Id, int VHC_Id,
            DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra);
        Summary GetVehicleSummaryDataForOrders(int OFF_Id, int VHC_Id, DateTime StartDate, DateTime EndDate,
            bool IncludeFuelExtra);
    }
}
