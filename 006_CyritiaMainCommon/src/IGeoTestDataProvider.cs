/*
 * Supplies geo test data through a generic callback. Lookup can be suspended and resumed, and a
 * forced result can be set.
 */
using System;

namespace Cyritia.Main.Common
{
    public interface IGeoTestDataProvider
    {
        void SuspendLookup();
        void ResumeLookup();

        T GetGeoTestData<T>(Func<T> action, params object[] parameters);
        void SetForcedGeoTestDataRestult(object result);
    }

}
