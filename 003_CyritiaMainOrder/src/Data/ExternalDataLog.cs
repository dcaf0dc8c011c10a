/*
 * Presents one entry of a delivery's external data exchange log to the user interface, with
 * commands to open its archived files and calls to trigger a resend or a reimport.
 * ExternalDataLogFactory injects the status-check data source, logger, file storage and global
 * data into each entry it creates for a Delivery. Model properties write through to the wrapped
 * model and raise PropertyChanged only on a real change, while several getters derive display
 * text, an icon and retry state from the stored values. The two view commands are built lazily and
 * gated by flags that are refreshed whenever a file id changes or a model is loaded. Both commands
 * route through OpenFromArchiveAsync, and their failures are caught and shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Cyritia.Main.Common;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class ExternalDataLogFactory : IExternalDataLogFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly IFileStorageWrapper _fileStorage;
    private readonly IGlobalData _globalData;
    private readonly IExternalDataStatusCheck _externalDataStatusCheckDataSource;
    #region Constructors

    public ExternalDataLogFactory(ICyritiaLogger cyritiaLogger, IFileStorageWrapper fileStorage, IGlobalData globalData, IExternalDataStatusCheck externalDataStatusCheckDataSource)
    {
        _cyritiaLogger = cyritiaLogger;
        _fileStorage = fileStorage;
        _globalData = globalData;
        _externalDataStatusCheckDataSource = externalDataStatusCheckDataSource;
    }

    /// <summary>
    /// Entries can only be created under a parent delivery, and when no model is given, Load is not
    /// called.
    /// </summary>
    public ExternalDataLog Create(Delivery parent, Model.Order.ExternalDataLog? model = default)
    {
        return new ExternalDataLog(_externalDataStatusCheckDataSource, _cyritiaLogger, _fileStorage, _globalData, parent, model);
    }
    #endregion Constructors
}
[ClassAccess(AOB_AccessObject.Exparo_CarrierOrderEdit)]
public class ExternalDataLog : ModelWrapperWithParent<Model.Order.ExternalDataLog>, INotifyPropertyChanged, IComparable<ExternalDataLog>
{
    #region Fields

    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly IFileStorageWrapper _fileStorage;
    protected readonly IGlobalData _globalData;
    private readonly Delivery _delivery;
    protected readonly IExternalDataStatusCheck _externalDataStatusCheckDataSource;
    #endregion


    #region Constructors

    /// <summary>
    /// This constructor is only intended for internal usage and for the initiation of one instance. (Will throw exception). It does something stupit, if somebody uses it. It still needs to be public in order to allow for generic typing in the base GLR-classes.
    /// </summary>
    /// <exception cref="Exception">Always</exception>
    public ExternalDataLog(IExternalDataStatusCheck externalDataStatusCheckDataSource, ICyritiaLogger cyritiaLogger, IFileStorageWrapper fileStorage, IGlobalData globalData) : base(null!)
    {
        // Only the constructor below, which the factory uses, leaves a usable instance.
        _externalDataStatusCheckDataSource = externalDataStatusCheckDataSource;
        _cyritiaLogger = cyritiaLogger;
        _fileStorage = fileStorage;
        _globalData = globalData;
        throw new System.Exception("Do not use, only to allow generic");
    }

    public ExternalDataLog(IExternalDataStatusCheck externalDataStatusCheckDataSource, ICyritiaLogger cyritiaLogger, IFileStorageWrapper fileStorage, IGlobalData globalData, Delivery parent, Model.Order.ExternalDataLog? model = default) : base(parent)
    {

        _externalDataStatusCheckDataSource = externalDataStatusCheckDataSource;
        _cyritiaLogger = cyritiaLogger;
        _fileStorage = fileStorage;
        _globalData = globalData;
        // The parent is kept here as a Delivery as well as being handed to the base class.
        _delivery = parent;
        // Load also refreshes the can-view flags, so an entry built from a stored model starts
        // with its commands gated correctly.
        if (model != null)
            Load(model);
    }


    #endregion Constructors

    #region ModelProperties
    public int OFF_Id
    {
        get { return _model.OFF_Id; }
        set { if (_model.OFF_Id != value) { _model.OFF_Id = value; OnPropertyChanged(); } }
    }
    public int EDL_Id
    {
        get { return _model.EDL_Id; }
        set { if (_model.EDL_Id != value) { _model.EDL_Id = value; OnPropertyChanged(); } }
    }
    public int EDL_EDT_Id
    {
        get { return _model.EDL_EDT_Id; }
        set { if (_model.EDL_EDT_Id != value) { _model.EDL_EDT_Id = value; OnPropertyChanged(); } }
    }
    public int EDL_DEL_Id
    {
        get { return _model.EDL_DEL_Id; }
        set { if (_model.EDL_DEL_Id != value) { _model.EDL_DEL_Id = value; OnPropertyChanged(); } }
    }
    public int EDL_FSF_Id
    {
        get { return _model.EDL_FSF_Id; }
        // Changing either file id refreshes the matching can-view flag, so the view command's
        // can-execute check follows the new value.
        set { if (_model.EDL_FSF_Id != value) { _model.EDL_FSF_Id = value; OnPropertyChanged(); UpdateCanViewDataLog(); } }
    }
    public int EDL_FSF_Id_StandardXml
    {
        get { return _model.EDL_FSF_Id_StandardXml; }
        set { if (_model.EDL_FSF_Id_StandardXml != value) { _model.EDL_FSF_Id_StandardXml = value; OnPropertyChanged(); UpdateCanViewDataLog(); } }
    }
    public int EDL_SYA_Id
    {
        get { return _model.EDL_SYA_Id; }
        set { if (_model.EDL_SYA_Id != value) { _model.EDL_SYA_Id = value; OnPropertyChanged(); } }
    }
    public int EDL_EDR_Id
    {
        get { return _model.EDL_EDR_Id; }
        set { if (_model.EDL_EDR_Id != value) { _model.EDL_EDR_Id = value; OnPropertyChanged(); } }
    }
    public int EDL_OrderCount
    {
        get { return _model.EDL_OrderCount; }
        set { if (_model.EDL_OrderCount != value) { _model.EDL_OrderCount = value; OnPropertyChanged(); } }
    }
    public ExternalMessageType MessageType => (ExternalMessageType)_model.EDL_MessageType;
    /// <summary>
    /// The getter builds display text while the setter stores the raw type. Imports get REIMPORT
    /// when a retry record id exists and IMPORT otherwise. Exports get EXPORT followed by a
    /// terminology suffix when the entry is a copy, and that suffix is built with the resent
    /// entry's id. For example, an import with a stored type of ABC and EDL_EDR_Id 5 reads as
    /// "REIMPORT ABC".
    /// </summary>
    public string EDL_MessageType
    {
        get
        {
            if (EDL_Import)
                if (EDL_EDR_Id != 0)
                    return $"REIMPORT {_model.EDL_MessageType}";
                else
                    return $"IMPORT {_model.EDL_MessageType}";
            else
            {
                string isCopy = string.Empty;
                if (_model.SYA_IsCopy)
                    isCopy = TerminologyProvider.GetTerminology("EDL_TXT_IsCopy", _model.SYA_EDL_Id_Resend.ToString());
                return $"EXPORT {_model.EDL_MessageType}{isCopy}";
            }
        }
        set
        {
            // The comparison is against the raw stored type, not the prefixed text the getter
            // returns.
            if (_model.EDL_MessageType != value) { _model.EDL_MessageType = value; OnPropertyChanged(); }
        }
    }
    public string EDL_TransportName
    {
        get { return _model.EDL_TransportName; }
        set { if (_model.EDL_TransportName != value) { _model.EDL_TransportName = value; OnPropertyChanged(); } }
    }
    public string EDL_Filename
    {
        get { return _model.EDL_Filename; }
        set { if (_model.EDL_Filename != value) { _model.EDL_Filename = value; OnPropertyChanged(); } }
    }
    public string EDL_MessageId
    {
        get { return _model.EDL_MessageId; }
        set { if (_model.EDL_MessageId != value) { _model.EDL_MessageId = value; OnPropertyChanged(); } }
    }
    public string EDL_PackageId
    {
        get { return _model.EDL_PackageId; }
        set { if (_model.EDL_PackageId != value) { _model.EDL_PackageId = value; OnPropertyChanged(); } }
    }
    public string EDL_Message
    {
        get { return _model.EDL_Message; }
        set { if (_model.EDL_Message != value) { _model.EDL_Message = value; OnPropertyChanged(); } }
    }
    public bool EDL_Import
    {
        get { return _model.EDL_Import; }
        set { if (_model.EDL_Import != value) { _model.EDL_Import = value; OnPropertyChanged(); } }
    }
    public bool EDL_Errors
    {
        get { return _model.EDL_Errors; }
        set { if (_model.EDL_Errors != value) { _model.EDL_Errors = value; OnPropertyChanged(); } }
    }
    public bool EDL_Warnings
    {
        get { return _model.EDL_Warnings; }
        set { if (_model.EDL_Warnings != value) { _model.EDL_Warnings = value; OnPropertyChanged(); } }
    }
    public bool EDL_ResponseSent
    {
        get { return _model.EDL_ResponseSent; }
        set { if (_model.EDL_ResponseSent != value) { _model.EDL_ResponseSent = value; OnPropertyChanged(); } }
    }
    public DateTime EDL_Time
    {
        get { return _model.EDL_Time; }
        set { if (_model.EDL_Time != value) { _model.EDL_Time = value; OnPropertyChanged(); } }
    }

    /// <summary>
    /// An entry counts as reimporting while a retry has been counted but none has been handled yet.
    /// </summary>
    public bool Reimporting
    {
        get
        {
            return !LastRetry.HasValue && RetryCount != null;
        }
        set
        {
            // Setting true clears the handled time and bumps the count. For example, a count of 0
            // reads as null, becomes 1, and Reimporting then reads true. Setting false changes
            // nothing.
            if (value)
            {
                LastRetry = null;
                RetryCount = (RetryCount ?? 0) + 1;
            }
        }
    }
    public int? RetryCount
    {
        // A stored count of 0 or less reads as null, which marks an entry with no retries.
        get { return _model.EDR_Count > 0 ? _model.EDR_Count : null; }
        set { if (_model.EDR_Count != value) { _model.EDR_Count = value!.Value; OnPropertyChanged(); } }
    }
    public bool LastRetryFailed
    {
        get { return _model.EDR_Failed; }
        set { if (_model.EDR_Failed != value) { _model.EDR_Failed = value; OnPropertyChanged(); } }
    }
    public DateTime? LastRetryCreateTime
    {
        get { return _model.EDR_CreateTime; }
        set { if (_model.EDR_CreateTime != value) { _model.EDR_CreateTime = value; OnPropertyChanged(); } }
    }
    /// <summary>
    /// The retry's handled time is what separates a pending reimport from a finished one.
    /// </summary>
    public DateTime? LastRetry
    {
        get { return _model.EDR_HandledTime; }
        set { if (_model.EDR_HandledTime != value) { _model.EDR_HandledTime = value; OnPropertyChanged(); } }
    }
    #endregion ModelProperties
    #region Viewmodelproperties
    /// <summary>
    /// Errors take precedence over warnings, and an entry with neither shows the Avropad image.
    /// </summary>
    public ImagePositions Image
    {
        get
        {
            var data = ImagePositions.Avropad;
            if (EDL_Errors)
                data = ImagePositions.Fel;
            else
                if (EDL_Warnings)
                data = ImagePositions.Varning;
            else
                data = ImagePositions.Avropad;
            return data;
        }
    }
    /// <summary>
    /// A plain flag with no change notification, which the code here never reads.
    /// </summary>
    public bool FileIsResent { get; set; } = false;
    public string? FSF_OriginalFileName => _model.FSF_OriginalFileName;
    public string? FSF_OriginalFileName_StandardXml => _model.FSF_OriginalFileName_StandardXml;
    #endregion Viewmodelproperties

    #region BaseProperties
    #region PropertyChangedBase

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in the calling property's name, so setters can call this without
    /// arguments.
    /// </summary>
    public void OnPropertyChanged([CallerMemberName] string propertyName = "")
    {
        Common.ClientUtil.ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
    }

    /// <summary>
    /// Removes every subscriber at once, which detaches this entry from any bound views.
    /// </summary>
    public virtual void ClearEvents()
    {
        PropertyChanged = null;
    }

    #endregion PropertyChangedBase

    #endregion BaseProperties
    internal override void Load(Model.Order.ExternalDataLog model)
    {
        _model = model;
        UpdateCanViewDataLog();
    }
    /// <summary>
    /// These flags are set through private setters that raise no notification, so they only act
    /// through the command predicates that read them.
    /// </summary>
    private void UpdateCanViewDataLog()
        {
            CanViewExternalDataLog = EDL_FSF_Id != 0;
            CanViewStandardXmlExternalDataLog = EDL_FSF_Id_StandardXml != 0;
        }

    #region Sort
    /// <summary>
    /// Orders entries by EDL_Time, earliest first.
    /// </summary>
    public int CompareTo(ExternalDataLog? other)
    {
        return EDL_Time.CompareTo(other!.EDL_Time);
    }
    #endregion Sort

    #region Commands
    public AsyncAwaitBestPractices.MVVM.IAsyncCommand ViewExternalDataLogCommand
    {
        get 
        
        {
            // The command is created on first access and reused afterwards, and its can-execute
            // check reads the current flag each time it is evaluated.
            return _viewExternalDataLogCommand ??= new AsyncRelayCommand(async () => await ViewExternalDataLogAsync(),
                _ => CanViewExternalDataLog);
        }
    }

    public AsyncAwaitBestPractices.MVVM.IAsyncCommand ViewStandardXmlExternalDataLogCommand
    {
        get
        {
            return _viewStandardXmlExternalDataLogCommand ??= new AsyncRelayCommand(async () => await ViewStandardXmlExternalDataLogAsync(),
                _ => CanViewStandardXmlExternalDataLog);
        }
    }

    private async Task ViewExternalDataLogAsync()
    {
        try
        {
            var result = await OpenFromArchiveAsync(false);
            if (result.Status != FileStorageWrapper.GetFileStatus.Success)
            {
                // A non-success status is reported with the result's string form between the two
                // terminology lines.
                ShowErrorMessage(
                    TerminologyProvider.GetTerminology("EDL_ERR_GettingStoredFile") + Environment.NewLine +
                    $@"{result}" + Environment.NewLine +
                    TerminologyProvider.GetTerminology("COMMON_ERR_ContactAdministrator"));
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged and shown but not rethrown, so the command's task always
            // completes normally.
            _cyritiaLogger.LogError(ex);
            ShowErrorMessage(TerminologyProvider.GetTerminology("EDL_ERR_GettingStoredFile") + Environment.NewLine +
                Util.AppendException(ex) + Environment.NewLine +
                TerminologyProvider.GetTerminology("COMMON_ERR_ContactAdministrator"));
        }
    }

    private void ShowErrorMessage(string msg)
    {
        // When no message box is available, the null-conditional call shows nothing.
        _globalData.MessageBox?.Show(msg, TerminologyProvider.GetTerminology("COMMON_CAP_Error"),
            MyMessageBoxButton.OK, MyMessageBoxImage.Error);
    }

    public bool CanViewExternalDataLog
    {
        get => _canViewExternalDataLog;
        private set => _canViewExternalDataLog = value;
    }

    private async Task ViewStandardXmlExternalDataLogAsync()
    {
        try
        {
            var result = await OpenFromArchiveAsync(true);
            if (result.Status != FileStorageWrapper.GetFileStatus.Success)
            {
                // The standard XML view reports the result's MessageAndException rather than the
                // whole result.
                ShowErrorMessage(
                    TerminologyProvider.GetTerminology("EDL_ERR_GettingStoredFile") + Environment.NewLine +
                    result.MessageAndException + Environment.NewLine +
                    TerminologyProvider.GetTerminology("COMMON_ERR_ContactAdministrator"));
            }
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex);
            ShowErrorMessage(TerminologyProvider.GetTerminology("EDL_ERR_GettingStoredFile") + Environment.NewLine +
                             Util.AppendException(ex) + Environment.NewLine +
                             TerminologyProvider.GetTerminology("COMMON_ERR_ContactAdministrator"));
        }
    }

    public bool CanViewStandardXmlExternalDataLog
    {
        get => _canViewStandardXmlExternalDataLog;
        private set => _canViewStandardXmlExternalDataLog = value;
    }


    #endregion Commands
    #region FileFunctionality
    #region Actions

    #region Archive
    /// <summary>
    /// The file id is chosen by the requested kind, with no fallback to the other file. For
    /// example, asking for standard XML when EDL_FSF_Id_StandardXml is 0 passes id 0 even if
    /// EDL_FSF_Id is set.
    /// </summary>
    public async Task<FileStorageWrapper.FileStorageResult> OpenFromArchiveAsync(bool standardXML)
    {
        int id = 0;

        if (standardXML && EDL_FSF_Id_StandardXml != 0)
            id = EDL_FSF_Id_StandardXml;
        else if (!standardXML && EDL_FSF_Id != 0)
            id = EDL_FSF_Id;

        return await _fileStorage.GetAndOpenRunFileAsync(OFF_Id, id);
    }
    #endregion Archive
    #endregion Actions
    #endregion FileFunctionality
    #region Actions
    private AsyncAwaitBestPractices.MVVM.IAsyncCommand _viewExternalDataLogCommand;
    private AsyncAwaitBestPractices.MVVM.IAsyncCommand _viewStandardXmlExternalDataLogCommand;
    public void ResendFile()
    {
        // Hands the entry's office, sync action and log ids to the data source, which performs the
        // resend.
        _externalDataStatusCheckDataSource.ResendSyncAction(OFF_Id, EDL_SYA_Id, EDL_Id);
    }
    public void ReimportFile(bool All)
    {
        // The reimport is attributed to the current user from global data, and All is passed
        // through unchanged.
        _externalDataStatusCheckDataSource.ReimportExternalDataLog(OFF_Id, EDL_Id, _globalData.USR_Id, All);
    }
    #endregion

    /// <summary>
    /// Both flags start false and are only set through UpdateCanViewDataLog.
    /// </summary>
    private bool _canViewExternalDataLog;
    private bool _canViewStandardXmlExternalDataLog;
}
