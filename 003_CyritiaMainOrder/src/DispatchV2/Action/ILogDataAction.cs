/*
 * Saves one logged decimal value for an employee, a vehicle and a logger at a given time,
 * returning an int.
 */
namespace Cyritia.Main.Order.DispatchV2.Action;

public interface ILogDataAction
{
	int SaveLogData(int OFF_Id, int LDA_Id, int LDA_EMP_Id, int LDA_VHC_Id, int LDA_Logger, decimal LDA_Value, DateTime LDA_Time);
}
