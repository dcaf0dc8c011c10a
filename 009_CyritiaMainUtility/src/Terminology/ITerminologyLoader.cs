/*
 * Contract for loading terminology entries by OFF_Id and DTT_Id. An overload adds the
 * noFallbackOrCustom flag.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Utility.Terminology
{
    public interface ITerminologyLoader
    {
        List<DynamicTerminologyEntry> GetValues(int OFF_Id, int DTT_Id);

        System.Collections.Generic.List<DynamicTerminologyEntry> GetValues(int OFF_Id, int DTT_Id, bool noFallbackOrCustom);
    }
}
