/*
 * Declares a read of custom terminology values for one office and one DTT_Id, returned as a list.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces;
public interface IDynamicTerminology
{
    List<TerminologyUserValue> GetCustomValues(int OFF_Id, int DTT_Id);
}
