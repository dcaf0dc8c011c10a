/*
 * Saves or deletes a user value keyed by tag, format and DTT id; only Save takes an office id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings
{
    public interface ITerminology
    {
        bool DeleteUserValue(string DTU_Tag, string DTU_Format, int DTU_DTT_Id);
        bool Save(int OFF_Id, string DTU_Tag, string DTU_Format, int DTU_DTT_Id, string DTU_Value);
    }
}
