/*
 * Static entry point that forwards nearly every call to one ITerminologyProvider held in a private
 * static field, so callers need no instance of their own. The field must be assigned through
 * Default before the other members are used: every member that forwards to it, except Terminology,
 * dereferences it with the null-forgiving operator and throws NullReferenceException while it is
 * null. TestModeKeepExistingTerminology freezes the first assigned provider. It is also passed on
 * as the useLock argument of SetTerminology and SetDefaultTerminology.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility.Terminology;

namespace Cyritia.Main.Common;

public static class TerminologyProvider
{
    /// <summary>
    /// The single shared provider; null until it is first assigned through Default.
    /// </summary>
    private static ITerminologyProvider? _terminologyProvider;

    public static ITerminologyProvider? Default
    {
        get
        {
#pragma warning disable CS8603
            return _terminologyProvider;
#pragma warning restore CS8603
        }
        set
        {
            // Assignment is skipped only when a provider is already present and
            // TestModeKeepExistingTerminology is true. Example: a test assigns provider A and sets
            // the flag, then a later assignment of B leaves A in place. With the flag false, any
            // value replaces the current one, including null.
            if (_terminologyProvider == null || !TestModeKeepExistingTerminology)
            {
                _terminologyProvider = value;
            }
        }
    }

    public static bool TestModeKeepExistingTerminology { get; set; }
    public static List<SimpleTerminologyData> Terminologies
    {
        get => _terminologyProvider!.Terminologies;
        set => _terminologyProvider!.Terminologies = value;
    }

    /// <summary>
    /// Never returns null. When no provider is set, or the provider's Terminology is null, a new
    /// DynamicTerminology is built on each read.
    /// </summary>
    public static DynamicTerminology Terminology => _terminologyProvider?.Terminology ?? new DynamicTerminology(null);

    public static ITerminologySelector TerminologySelector
    {
        get => _terminologyProvider!.TerminologySelector;
        set => _terminologyProvider!.TerminologySelector = value;
    }


    public static void ClearTerminology()
    {
        _terminologyProvider!.ClearTerminology();
    }

    public static string? GetAlternativeTerminology(int OFF_Id, int DTT_Id, string tag)
    {
        return _terminologyProvider!.GetAlternativeTerminology(OFF_Id, DTT_Id, tag);
    }

    public static string GetCaption(int OFF_Id, string tag)
    {
        return _terminologyProvider!.GetCaption(OFF_Id, tag);
    }

    public static string GetCaption(string tag)
    {
        return _terminologyProvider!.GetCaption(tag);
    }

    public static string GetOfficeAndVersion()
    {
        return _terminologyProvider!.GetOfficeAndVersion();
    }

    public static string GetCaptionWithText(int OFF_Id, string text)
    {
        return _terminologyProvider!.GetCaptionWithText(OFF_Id, text);
    }

    public static string GetCommonTerminology(CommonTerminology Type)
    {
        return _terminologyProvider!.GetCommonTerminology(Type);
    }

    /// <summary>
    /// Each member has a matching case in TerminologyProviderImplementation.GetCommonTerminology
    /// that turns it into a lookup tag. A new member without a case there is looked up with an
    /// empty tag.
    /// </summary>
    public enum CommonTerminology
    {
        cmdSearch,
        cmdOk,
        cmdCancel,
        cmdDelete,
        mnuFile,
        mnuFileDelete,
        mnuFileSave,
        mnuFileUndo,
        mnuFileClose,
        mnuShow,
        tbbSave,
        tbbUndo,
        tbbDelete,
        tabGeneral,
        fraInfo,
        tabSearchResult,
        lvhName,
        cboAny,
        cboAll,
        cboSelect,
        cboNone,
        cboDefault,
        Yes,
        No,
        cmdSave,
        ReadyForDelivery,
        NotReadyForDelivery,
        Automatic,
        ComboBox_AnyAll
    }
    public static string GetCompoundTerminology(string Tag, params object[] Params)
    {
        return _terminologyProvider!.GetCompoundTerminology(Tag, Params);
    }
    public static string GetTerminology(string Tag, params object[] Params)
    {
        return _terminologyProvider!.GetTerminology(Tag, Params);
    }
    /// <summary>
    /// Returns its argument unchanged, without any lookup.
    /// </summary>
    public static string Tag(string tag)
    {
        return tag;
    }

    public static bool SetDefaultTerminology(bool noFallbackOrCustom = false)
    {
        // The test-mode flag is passed as useLock, so loading runs under the implementation's lock
        // only while that flag is true.
        return _terminologyProvider!.SetDefaultTerminology(noFallbackOrCustom, TestModeKeepExistingTerminology);
    }

    /// <summary>
    /// Checks if the terminology has been loaded
    /// Does not need to lock as it is only checking
    /// </summary>
    public static bool CheckTerminologyLoaded(int DTT_Id)
    {
        return _terminologyProvider!.CheckTerminologyLoaded(DTT_Id);
    }

    public static bool SetTerminology(int OFF_Id, int DTT_Id, bool logonOnly = false, bool forceReload = false, bool noFallbackOrCustom = false)
    {
        return _terminologyProvider!.SetTerminology(OFF_Id, DTT_Id, logonOnly, forceReload, noFallbackOrCustom, TestModeKeepExistingTerminology);
    }



    /// <summary>
    /// Builds prefix + two-letter code + suffix from the current terminology's DTT_Id. Example:
    /// prefix "Help_", suffix ".pdf" and a Danish terminology give "Help_da.pdf". An id matching
    /// none of the six cases uses defaultLocale, which gives "Help_sv.pdf" when the default is
    /// kept.
    /// </summary>
    public static string GetLocalizedString(string prefix, string suffix = "", string defaultLocale = "sv")
    {
        return Terminology.DTT_Id switch
        {
            (int)Model.Tables.DTT_Terminology.Finnish => prefix + "fi" + suffix,
            (int)Model.Tables.DTT_Terminology.Norwegian => prefix + "no" + suffix,
            (int)Model.Tables.DTT_Terminology.Danish => prefix + "da" + suffix,
            (int)Model.Tables.DTT_Terminology.Estonian => prefix + "et" + suffix,
            (int)Model.Tables.DTT_Terminology.English => prefix + "en" + suffix,
            (int)Model.Tables.DTT_Terminology.Swedish => prefix + "sv" + suffix,
            _ => prefix + defaultLocale + suffix
        };
    }
}
