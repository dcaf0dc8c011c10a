/*
 * Returns UI text by tag from the active terminology, optionally per office or with params
 * arguments, and switches which terminology is active. SetTerminology selects an office and
 * DTT_Id, and SetDefaultTerminology selects the default. Both accept flags for skipping fallback
 * or custom text and for locking. ITerminologySelector holds the current DTT_Id.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility.Terminology;
using System.Collections.Generic;

namespace Cyritia.Main.Common
{
    public interface ITerminologyProvider
    {
        List<SimpleTerminologyData> Terminologies { get; set; }
        DynamicTerminology Terminology { get; }
        ITerminologySelector TerminologySelector { get; set; }

        void ClearTerminology();
        string GetAlternativeTerminology(int OFF_Id, int DTT_Id, string tag);
        string GetCaption(int OFF_Id, string tag);
        string GetCaption(string tag);
        string GetOfficeAndVersion();
        string GetCaptionWithText(int OFF_Id, string text);
        string GetCommonTerminology(TerminologyProvider.CommonTerminology Type);
        string GetCompoundTerminology(string Tag, params object[] Params);
        string GetTerminology(string Tag, params object[] Params);
        bool SetDefaultTerminology(bool noFallbackOrCustom, bool useLock);
        /// <summary>
        /// All four flags default to false, so a bare call passes only the office and terminology
        /// ids.
        /// </summary>
        bool SetTerminology(int OFF_Id, int DTT_Id, bool logonOnly = false, bool forceReload = false, bool noFallbackOrCustom = false, bool useLock = false);
        bool IsTerminologyCompletelyLoaded();
        bool CheckTerminologyLoaded(int DTT_Id);
    }

    public interface ITerminologySelector
    {
        int CurrentDTT_Id { get; set; }
    }
}
