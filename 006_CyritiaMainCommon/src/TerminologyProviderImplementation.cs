/*
 * Keeps the loaded DynamicTerminology objects and answers text lookups from them. It works in one
 * of two modes, chosen by TerminologySelector. While the selector is null, SetTerminology replaces
 * a single _dynamicTerminology. Once it is set, each DTT_Id gets its own cached entry in
 * _dynamicTerminologies, and the selector's CurrentDTT_Id picks which one Terminology returns.
 * GetTerminology and GetCompoundTerminology fall back to the raw tag when Terminology is null,
 * while GetAlternativeTerminology keeps a separate cache that ClearTerminology does not touch.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility.Terminology;
using System.Collections.Concurrent;

namespace Cyritia.Main.Common;

public class TerminologyProviderImplementation : ITerminologyProvider
{
    /// <summary>
    /// Loader handed to every DynamicTerminology this class creates; assigned only in the
    /// constructor.
    /// </summary>
    readonly ITerminologyLoader? _dynamicTerminologyDataSource = null;
    private readonly IGlobalData _globalData;
    private readonly ICache _cache;
    private readonly Cyritia.Main.Utility.ICyritiaLogger _cyritiaLogger;

    /// <summary>
    /// Terminology used while TerminologySelector is null. GetCaption and GetOfficeAndVersion read
    /// its OFF_Id in both modes, so in selector mode they see whatever it last held, or null.
    /// </summary>
    public DynamicTerminology? _dynamicTerminology = null;
    /// <summary>
    /// Taken only when SetTerminology is called with useLock true; no other member locks.
    /// </summary>
    private readonly object _lockObject = new object();
    public ConcurrentDictionary<int, DynamicTerminology> _dynamicTerminologies = new ConcurrentDictionary<int, DynamicTerminology>();
    /// <summary>
    /// Cache for GetAlternativeTerminology, keyed by Util.GetKeyFromId(OFF_Id, DTT_Id). Entries are
    /// added here but never removed.
    /// </summary>
    private readonly Dictionary<string, DynamicTerminology> _alternativeTerminologies = new();
    private List<Model.SimpleTerminologyData> _terminologies = new();

    public TerminologyProviderImplementation(
        IGlobalData globalData,
        ICache cache,
        Cyritia.Main.Utility.ICyritiaLogger cyritiaLogger,
        ITerminologyLoader terminologyLoader)
    {
        _dynamicTerminologyDataSource = terminologyLoader;
        _globalData = globalData;
        _cache = cache;
        _cyritiaLogger = cyritiaLogger;
    }

    /// <summary>
    /// Starts as null, which selects the single-terminology mode.
    /// </summary>
    public ITerminologySelector TerminologySelector { get; set; } = null!;

    public DynamicTerminology Terminology
    {
        get
        {
            // The selector's entry is used only if its DTT_Id has been loaded. Otherwise the
            // single _dynamicTerminology is returned, even when a selector exists.
            if ((TerminologySelector != null) && _dynamicTerminologies.ContainsKey(TerminologySelector.CurrentDTT_Id))
            {
                var res = _dynamicTerminologies[TerminologySelector.CurrentDTT_Id];
                // The check only writes a console message; the value is returned either way.
                if (res == null)
                    Console.WriteLine($"Terminology returns null TerminologySelector={TerminologySelector} res={res}");
                return res;
            }
            else
            {
                if (_dynamicTerminology == null)
                    Console.WriteLine($"Terminology returns null _dynamicTerminology={_dynamicTerminology}");
                // Can be null before any SetTerminology or after ClearTerminology, and the lookup
                // methods below test for that.
                return _dynamicTerminology;
            }
        }
    }

    public bool CheckTerminologyLoaded(int DTT_Id)
    {
        return _dynamicTerminologies.ContainsKey(DTT_Id);
    }

    /// <summary>
    /// useLock only decides whether InnerSetTerminology runs inside _lockObject. The static facade
    /// passes its test-mode flag here.
    /// </summary>
    public bool SetTerminology(int OFF_Id, int DTT_Id, bool logonOnly = false, bool forceReload = false, bool noFallbackOrCustom = false, bool useLock = false)
    {
        if (useLock)
            lock (_lockObject)
            {
                return InnerSetTerminology(OFF_Id, DTT_Id, logonOnly, forceReload, noFallbackOrCustom);
            }
        else
            return InnerSetTerminology(OFF_Id, DTT_Id, logonOnly, forceReload, noFallbackOrCustom);
    }

    private bool InnerSetTerminology(int OFF_Id, int DTT_Id, bool logonOnly = false, bool forceReload = false, bool noFallbackOrCustom = false)
    {
        // DTT_Id 0 is rejected with false and no change of state.
        if (DTT_Id == 0)
        {
            return false;
        }

        if (TerminologySelector == null)
        {
            // Only DTT_Id is compared, not OFF_Id. Example: with DTT_Id 1 loaded for office 5, a
            // call for office 7 and DTT_Id 1 returns true and keeps office 5, unless forceReload
            // is set.
            if (_dynamicTerminology != null && _dynamicTerminology.DTT_Id == DTT_Id && !forceReload)
            {
                return true;
            }

            var newTerminology =
                new DynamicTerminology(_dynamicTerminologyDataSource!, OFF_Id, DTT_Id);
            // Loading happens before the field is swapped, so Terminology keeps returning the
            // previous object until loading finishes. If LoadTerminology throws, the previous
            // object stays in place.
            newTerminology.LoadTerminology(noFallbackOrCustom);

            _dynamicTerminology = newTerminology;
            if (_dynamicTerminology == null)
                Console.WriteLine("SetTerminology TerminologySelector=null _dynamicTerminology=null c={_c}");
        }
        else
        {
            // The selector is switched before the entry exists. A read between these steps falls
            // back to _dynamicTerminology, and if loading throws, CurrentDTT_Id already points at
            // the new id.
            TerminologySelector.CurrentDTT_Id = DTT_Id;
            // An entry keeps the OFF_Id it was created with. Later calls for the same DTT_Id but
            // another OFF_Id reload that same object.
            if (!_dynamicTerminologies.ContainsKey(DTT_Id))
                _dynamicTerminologies[DTT_Id] =
                    new DynamicTerminology(_dynamicTerminologyDataSource!, OFF_Id, DTT_Id);
            // LoadTerminology runs on every call in this branch, including when the entry was
            // already cached, and passes noFallbackOrCustom.
            _dynamicTerminologies[DTT_Id].LoadTerminology(noFallbackOrCustom);
        }
        return true;
    }


    public bool SetDefaultTerminology(bool noFallbackOrCustom, bool useLock)
    {
        // Both ids come from global data. A default DTT_Id of 0 returns false without calling
        // SetTerminology.
        var OFF_Id = _globalData.OFF_Id_Default;
        var DTT_Id = _globalData.DTT_Id_Default;
        if (DTT_Id != 0)
        {
            return SetTerminology(OFF_Id, DTT_Id, noFallbackOrCustom: noFallbackOrCustom, useLock: useLock);
        }
        return false;
    }

    public string GetTerminology(string Tag, params object[] Params)
    {
        if (Terminology == null)
        {
            // With no terminology the tag itself is the result, with any parameters appended after
            // a space and joined by commas. Example: tag "X" with 1 and "a" gives "X 1,a".
            if (Params.Length == 0)
                return Tag;
            else
                return Tag + " " + string.Join(",", Params);
        }
        if (Params.Length == 0)
            return Terminology.GetValue(Tag);
        else
            return Terminology.GetValueWithParam(Tag, Params);
    }

    public string GetAlternativeTerminology(int OFF_Id, int DTT_Id, string tag)
    {
        try
        {
            var key = Cyritia.Main.Utility.Util.GetKeyFromId(OFF_Id, DTT_Id);
            // The first request for an office/terminology pair loads it; later requests reuse the
            // cached object.
            if (!_alternativeTerminologies.TryGetValue(key, out var terminology))
            {
                var newTerminology =
                    new DynamicTerminology(_dynamicTerminologyDataSource!, OFF_Id, DTT_Id);
                newTerminology.LoadTerminology();
                terminology = newTerminology;

                _alternativeTerminologies[key] = terminology;
            }

            return terminology.GetValue(tag);
        }
        catch (Exception ex)
        {
            // A failure in building the key, loading or the lookup is logged, and the tag itself
            // is returned as the text.
            _cyritiaLogger.LogError(ex, "");
            return tag;
        }
    }

    public string GetCompoundTerminology(string Tag, params object[] Params)
    {
        // Unlike GetTerminology, the space is added even with no parameters, so tag "X" alone
        // gives "X ".
        if (Terminology == null)
            return Tag + " " + string.Join(",", Params);
        return Terminology.GetValueWithParam(Tag, Params);
    }

    /// <summary>
    /// Maps an enum value to its fixed tag and looks that tag up through GetTerminology. A value
    /// without a case looks up the empty string.
    /// </summary>
    public string GetCommonTerminology(TerminologyProvider.CommonTerminology Type)
    {
        string strTag = "";
        switch (Type)
        {
            case TerminologyProvider.CommonTerminology.cmdSearch:
                strTag = "COMMON_CMD_Search";
                break;
            case TerminologyProvider.CommonTerminology.cmdOk:
                strTag = "COMMON_CMD_Ok";
                break;
            case TerminologyProvider.CommonTerminology.cmdCancel:
                strTag = "COMMON_CMD_Cancel";
                break;
            case TerminologyProvider.CommonTerminology.cmdDelete:
                strTag = "COMMON_CMD_Delete";
                break;
            case TerminologyProvider.CommonTerminology.cmdSave:
                strTag = "COMMON_CMD_Save";
                break;
            case TerminologyProvider.CommonTerminology.mnuFile:
                strTag = "COMMON_MNU_File";
                break;
            case TerminologyProvider.CommonTerminology.mnuFileDelete:
                strTag = "COMMON_MNU_FileDelete";
                break;
            case TerminologyProvider.CommonTerminology.mnuFileSave:
                strTag = "COMMON_MNU_FileSave";
                break;
            case TerminologyProvider.CommonTerminology.mnuFileUndo:
                strTag = "COMMON_MNU_FileUndo";
                break;
            case TerminologyProvider.CommonTerminology.mnuFileClose:
                strTag = "COMMON_MNU_FileClose";
                break;
            case TerminologyProvider.CommonTerminology.mnuShow:
                strTag = "COMMON_MNU_Show";
                break;
            case TerminologyProvider.CommonTerminology.tbbSave:
                strTag = "COMMON_TTT_Save";
                break;
            case TerminologyProvider.CommonTerminology.tbbUndo:
                strTag = "COMMON_TTT_Undo";
                break;
            case TerminologyProvider.CommonTerminology.tbbDelete:
                strTag = "COMMON_TTT_Delete";
                break;
            case TerminologyProvider.CommonTerminology.tabGeneral:
                strTag = "COMMON_General";
                break;
            case TerminologyProvider.CommonTerminology.tabSearchResult:
                strTag = "COMMON_TAB_SearchResult";
                break;
            case TerminologyProvider.CommonTerminology.fraInfo:
                strTag = "COMMON_Info";
                break;
            case TerminologyProvider.CommonTerminology.lvhName:
                strTag = "COMMON_Name";
                break;
            case TerminologyProvider.CommonTerminology.cboAll:
                strTag = "COMMON_CBO_All";
                break;
            case TerminologyProvider.CommonTerminology.cboAny:
                strTag = "COMMON_CBO_Any";
                break;
            case TerminologyProvider.CommonTerminology.cboSelect:
                strTag = "COMMON_CBO_Select";
                break;
            case TerminologyProvider.CommonTerminology.cboNone:
                strTag = "COMMON_CBO_None";
                break;
            case TerminologyProvider.CommonTerminology.cboDefault:
                strTag = "COMMON_CBO_Default";
                break;
            case TerminologyProvider.CommonTerminology.Yes:
                strTag = "COMMON_Yes";
                break;
            case TerminologyProvider.CommonTerminology.No:
                strTag = "COMMON_No";
                break;
            case TerminologyProvider.CommonTerminology.ReadyForDelivery:
                strTag = "COMMON_ReadyForDelivery";
                break;
            case TerminologyProvider.CommonTerminology.NotReadyForDelivery:
                strTag = "COMMON_NotReadyForDelivery";
                break;
            case TerminologyProvider.CommonTerminology.Automatic:
                strTag = "COMMON_Automatic";
                break;
            case TerminologyProvider.CommonTerminology.ComboBox_AnyAll:
                strTag = "COMMON_CBO_AnyAll";
                break;
        }

        return GetTerminology(strTag);
    }

    public string GetCaption(string tag)
    {
        // Without a single-mode terminology, the tag is used as the text and is not looked up.
        // Office 0 then gives an empty office name.
        if (_dynamicTerminology == null)
            return GetCaptionWithText(0, tag);
        return GetCaption(_dynamicTerminology.OFF_Id, tag);
    }

    public string GetCaption(int OFF_Id, string tag)
    {
        // Looks the tag up first, then wraps the result with office and version.
        return GetCaptionWithText(OFF_Id, GetTerminology(tag));
    }

    /// <summary>
    /// The result has the form "text (office version)". Example: text "Orders" for an office named
    /// "North" gives "Orders (North " followed by the version name and ")". Office 0 skips the
    /// cache and leaves an empty name, so the parentheses open with a space.
    /// </summary>
    public string GetCaptionWithText(int OFF_Id, string text)
    {
        string offName;
        if (OFF_Id == 0)
            offName = "";
        else
            offName = _cache.Offices.GetName(OFF_Id, OFF_Id);

        return $"{text} ({offName} {Cyritia.Main.Utility.Util.VersionName})";
    }

    public string GetOfficeAndVersion()
    {
        if (_dynamicTerminology == null)
            return GetOfficeAndVersion(0);
        return GetOfficeAndVersion(_dynamicTerminology.OFF_Id);
    }

    /// <summary>
    /// Same office-name rule as GetCaptionWithText, without the leading text.
    /// </summary>
    public string GetOfficeAndVersion(int OFF_Id)
    {
        string offName;
        if (OFF_Id == 0)
            offName = "";
        else
            offName = _cache.Offices.GetName(OFF_Id, OFF_Id);

        return $"({offName} {Cyritia.Main.Utility.Util.VersionName})";
    }

    /// <summary>
    /// Empties both modes but keeps _alternativeTerminologies and TerminologySelector. If a
    /// selector is still set, its CurrentDTT_Id no longer has an entry, so Terminology falls back
    /// to the now-null _dynamicTerminology and lookups return raw tags.
    /// </summary>
    public void ClearTerminology()

    {
        _dynamicTerminology = null;
        _dynamicTerminologies.Clear();
    }

    public bool IsTerminologyCompletelyLoaded()
    {
        // Also false when no terminology is available.
        return Terminology?.IsCompletelyLoaded ?? false;
    }

    public List<Model.SimpleTerminologyData> Terminologies
    {
        get
        {
            // Each read first calls VerifyOfficeAndTerminologyDataLoaded on the global data;
            // assigning does not.
            _globalData.VerifyOfficeAndTerminologyDataLoaded();
            return _terminologies;
        }
        set => _terminologies = value;
    }
}
