/*
 * Wraps a stored notification request model for a delivery and exposes its columns as
 * change-tracked, bindable properties. Setting the notification type, receiver or trigger
 * recomputes related values: the message type, the report preview, the address and the selection
 * options. The options for the current trigger live in SelectionWrappers, a checkbox list whose
 * first entry is an "all" item. The stored choices live in Selections, and _wrapperSyncLookup
 * pairs each ticked wrapper with its selection, so ticking and unticking flags existing rows
 * instead of rebuilding them. Load and SetValuesFromNotificationPreference rebuild the wrappers
 * before adding selections so the ticks can be matched. The inherited NoActions flag silences side
 * effects: while it is set, DataChanged writes are ignored and changes to NOR_Address or
 * NOR_NOT_Id do not trigger address updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AsyncAwaitBestPractices;
using NodaTime.Text;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using CustomerProject = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerProject;
using CustomerReference = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerReference;
using HomeDeliverySetting = Cyritia.Main.Common.CacheItems.SelectableItems.HomeDeliverySetting;
using MessageType = Cyritia.Main.Common.CacheItems.SelectableItems.MessageType;
using NotificationType = Cyritia.Main.Common.CacheItems.SelectableItems.NotificationType;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using Customer = Cyritia.Main.Common.CacheItems.DataItems.Customer;
using NotificationPreference = Cyritia.Main.Common.CacheItems.DataItems.NotificationPreference;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Instances must come from the constructor that takes the parent delivery and optional model,
/// because the other two constructors always throw.
/// </summary>
[ClassAccess(AOB_AccessObject.NotificationRequest)]
public class NotificationRequest : OrderDataItem<Model.Order.NotificationRequest>
{
    /// <summary>
    /// Used by the instance Copy to create the blank request that the static Copy then fills.
    /// </summary>
    protected readonly INotificationRequestFactory _dataNotificationRequestFactory;
    /// <summary>
    /// Creates the selection rows built in Load, SetValuesFromNotificationPreference and
    /// SyncWrappersAndSelection.
    /// </summary>
    protected readonly INotificationRequestSelectionFactory _notificationRequestSelectionFactory;
    protected readonly IListBaseFactory _listBaseFactory;
    /// <summary>
    /// LoadWrappers gets a helper from this factory and asks it for the options that belong to the
    /// current trigger.
    /// </summary>
    protected readonly INotificationRequestHelperFactory _notificationRequestHelperFactory;
    protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
    /// <summary>
    /// The older filtered-list factory; only MessageTypes uses it.
    /// </summary>
    protected readonly Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory _implementationFilteredListFactory;
    /// <summary>
    /// The V2 filtered-list factory; NotificationTriggers and Reports use it.
    /// </summary>
    protected readonly Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory _implementationV2FilteredListFactory;
    protected readonly Common.ICache _cache;
    /// <summary>
    /// SetReportPreviewName asks this source for the report tied to a message group, message type
    /// and delivery status.
    /// </summary>
    protected readonly IMessageGroup _messageGroupDataSource;
    /// <summary>
    /// Backing field for ReportManuallySelected; the NOR_REP_Id setter and Load update it.
    /// </summary>
    private bool _ReportManuallySelected;

    #region Filtered lists
    /// <summary>
    /// These three lists are created lazily by their view properties and then reused for the life
    /// of the instance.
    /// </summary>
    private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<NotificationTrigger, Cyritia.Main.Model.Cache.NotificationTrigger> _noticationTriggers;
    private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.Report, Cyritia.Main.Model.Cache.Report> _reports;
    private Cyritia.Main.Common.CacheItems.Implementation.FilteredList<MessageType> _messageTypes;
    #endregion

    /// <summary>
    /// Maps a wrapper, by reference, to the selection it controls. Ticking or unticking a known
    /// wrapper then only flips that selection's Delete flag, and a new row is created only for an
    /// unknown wrapper.
    /// </summary>
    private readonly Dictionary<NotificationSelectionWrapper, NotificationRequestSelection> _wrapperSyncLookup;

    /// <summary>
    /// In web mode the change goes out through the web-specific event, which the constructor hooks
    /// to del_PropertyChangedWeb; otherwise the normal event is raised.
    /// </summary>
    public void OnPropertyChangedWebIfNeeded(string propertyName)
    {
        if (IsInWebMode)
        {
            OnPropertyChangedWeb(propertyName);
        }
        else
        {
            OnPropertyChanged(propertyName);
        }
    }

    /// <summary>
    /// False when there is no parent delivery, so a detached request always uses the normal change
    /// event.
    /// </summary>
    public bool IsInWebMode => Delivery?.Settings.LoadNotificationsOnWeb ?? false;

    public Delivery Delivery
    {
        // Returns null whenever Parent is not a Delivery.
        get => Parent as Delivery;
        set
        {
            if (Parent == value)
            {
                return;
            }

            Parent = value;

            // A request with no office yet takes the delivery's office. Because the old value is
            // zero, the OFF_Id setter does not mark the row changed.
            if (OFF_Id == 0)
            {
                OFF_Id = Parent.OFF_Id;
            }

            OnPropertyChanged(nameof(Delivery));
        }
    }

    /// <summary>
    /// Maps the generic id to NOR_Id. Load copies it into XXX_Id_Database.
    /// </summary>
    public override int XXX_Id
    {
        get => NOR_Id;
        set => NOR_Id = value;
    }

    public override int OFF_Id 
    { 
        get => _model.OFF_Id; 
        set
        {
            if (_model.OFF_Id == value) return;
            // Only a change away from a non-zero office marks the row dirty. For example, 0 → 5 is
            // treated as filling in a default, while 5 → 7 sets DataChanged.
            var oldZero = OFF_Id == 0;
            _model.OFF_Id = value;
            if (!oldZero) DataChanged = true; //Run down changes should not set datachanged in this especial scenario!
            OnPropertyChanged(nameof(OFF_Id));
            // Office is looked up by OFF_Id, so bound views must refresh it too.
            OnPropertyChanged(nameof(Office));
        }
    }

    public int NOR_Id
    {
        get => _model.NOR_Id;
        set
        {
            if (_model.NOR_Id == value)
            {
                return;
            }

            _model.NOR_Id = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_Id));
        }
    }

    public int NOR_DEL_Id
    {
        get => _model.NOR_DEL_Id;
        set
        {
            if (_model.NOR_DEL_Id == value)
            {
                return;
            }

            _model.NOR_DEL_Id = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_DEL_Id));
        }
    }

    public int NOR_NOT_Id
    {
        get => _model.NOR_NOT_Id;
        set
        {
            if (_model.NOR_NOT_Id == value)
            {
                return;
            }

            _model.NOR_NOT_Id = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_NOT_Id));
            OnPropertyChanged(nameof(NotificationType));
            OnPropertyChanged(nameof(isMailNotificationType));
            // The message type and report preview depend on the notification type, so they are
            // recomputed first. The message type list is then refreshed because its filter
            // compares against NOR_NOT_Id.
            SetMET_Id();
            MessageTypes.Refresh();

            // The address is re-derived only when actions are enabled and the delivery's settings
            // ask for it. Under NoActions, as in Copy, the copied address stays.
            if (!NoActions && Delivery != null)
            {
                if (Delivery.Settings.ApplyActions)
                {
                    UpdateAddress();
                }
            }
        }
    }

    public int NOR_NOP_Id
    {
        get => _model.NOR_NOP_Id;
        set
        {
            if (_model.NOR_NOP_Id == value)
            {
                return;
            }

            _model.NOR_NOP_Id = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_NOP_Id));
            OnPropertyChanged(nameof(Image));
        }
    }

    /// <summary>
    /// Read from the linked notification preference; null when there is no preference.
    /// </summary>
    public int? HSE_Id
    {
        get => NotificationPreference?.NOP_HSE_Id;
    }

    /// <summary>
    /// A missing home delivery setting id is looked up as 0.
    /// </summary>
    public HomeDeliverySetting HomeDeliverySetting => _cache.HomeDeliverySettings.GetSingle(OFF_Id, HSE_Id ?? 0, true);

    public NotificationPreference NotificationPreference => _cache.NotificationPreferences.GetSingle(OFF_Id, NOR_NOP_Id, true);

    public string MET_Name => _cache.MessageTypes.GetName(OFF_Id, NOR_MET_Id);

    /// <summary>
    /// Casts the stored type id to the enum and compares it with Mail.
    /// </summary>
    public bool isMailNotificationType => NOT_NotificationType.Mail == (NOT_NotificationType)NOR_NOT_Id;

    public int NOR_MET_Id
    {
        get => _model.NOR_MET_Id;
        set
        {
            if (_model.NOR_MET_Id == value)
            {
                return;
            }

            _model.NOR_MET_Id = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_MET_Id));
            OnPropertyChanged(nameof(MET_Name));
        }
    }

    public int NOR_NOE_Id
    {
        get => _model.NOR_NOE_Id;
        set
        {
            if (_model.NOR_NOE_Id == value)
            {
                return;
            }

            _model.NOR_NOE_Id = value;
            // Unlike most setters, this one does not set DataChanged. UpdateAddress runs even
            // under NoActions, but it returns at once while NOR_ManualAddress is true.
            OnPropertyChangedWebIfNeeded(nameof(NOR_NOE_Id));
            OnPropertyChanged(nameof(NotificationReceiver));
            UpdateAddress();
        }
    }

    public int NOR_NOG_Id
    {
        get => _model.NOR_NOG_Id;
        set
        {
            if (_model.NOR_NOG_Id == value)
            {
                return;
            }

            _model.NOR_NOG_Id = value;
            // Changing the trigger does not set DataChanged. It refreshes the selection texts,
            // recomputes the message type, which depends on the trigger, and rebuilds the wrappers
            // for the new trigger's options.
            OnPropertyChanged(nameof(NOR_NOG_Id));
            RefreshSelectionProperties();
            SetMET_Id();
            // LoadWrappers first flags for deletion any selection already tied to an old wrapper,
            // then builds fresh wrappers with only "all" ticked.
            LoadWrappers();
        }
    }

    public string ReportName
    {
        get
        {
            // An explicitly chosen report shows its own name. Otherwise the text is the
            // "automatic" term, followed by the preview report's name in parentheses when one
            // resolves, e.g. "<automatic> (<preview name>)".
            if (NOR_REP_Id > 0)
            {
                return _cache.Reports.GetName(OFF_Id, NOR_REP_Id);
            }

            var normalText = TerminologyProvider.GetCommonTerminology(TerminologyProvider.CommonTerminology.Automatic);
            var previewText = _cache.Reports.GetName(OFF_Id, NOR_REP_Id_Preview);
            if (string.IsNullOrWhiteSpace(previewText))
            {
                return normalText;
            }

            return normalText + " (" + previewText + ")";
        }
    }

    public int NOR_REP_Id_Preview
    {
        get
        {
            // -1 makes the getter compute the preview lazily. This read can therefore call
            // SetMET_Id and write NOR_MET_Id as a side effect.
            if (_NOR_REP_Id_Preview == -1)
            {
                SetMET_Id();
            }

            // Stays -1 if SetReportPreviewName stops early (no delivery, no message group or no
            // report), and the next read tries again.
            return _NOR_REP_Id_Preview;
        }
        set
        {
            if (_NOR_REP_Id_Preview == value)
            {
                return;
            }

            _NOR_REP_Id_Preview = value;
            OnPropertyChanged(nameof(NOR_REP_Id_Preview));
            OnPropertyChanged(nameof(ReportName));
            OnPropertyChanged(nameof(NoReportWarningText));
            OnPropertyChanged(nameof(NoReportWarningImage));
        }
    }

    public ImagePositions NoReportWarningImage
    {
        get
        {
            // The icon follows the warning text: a warning icon exactly when the text is
            // non-empty.
            if (string.IsNullOrWhiteSpace(NoReportWarningText))
            {
                return ImagePositions.Empty;
            }
            else
            {
                return ImagePositions.Warning;
            }
        }
    }

    public string NoReportWarningText
    {
        get
        {
            // No warning is shown when a report is chosen explicitly.
            if (NOR_REP_Id > 0)
            {
                return string.Empty;
            }

            // The warning appears only when the preview resolved to report 0. A preview still at
            // -1 (unresolved) yields no warning.
            if (NOR_REP_Id_Preview == 0)
            {
                return TerminologyProvider.GetTerminology("NOR_ERR_NoReportSelectedForMessageType");
            }

            return string.Empty;
        }
    }

    public bool ReportManuallySelected
    {
        get => _ReportManuallySelected;
        set
        {
            if (_ReportManuallySelected == value)
            {
                return;
            }

            _ReportManuallySelected = value;
            OnPropertyChanged(nameof(ReportManuallySelected));
        }
    }

    public int NOR_REP_Id
    {
        get => _model.NOR_REP_Id;
        set
        {
            if (_model.NOR_REP_Id == value)
            {
                return;
            }

            _model.NOR_REP_Id = value;
            OnPropertyChanged(nameof(NOR_REP_Id));
            // Does not set DataChanged; it only records whether a report was picked, so 0 clears
            // the flag and any other id sets it.
            ReportManuallySelected = NOR_REP_Id != 0;
        }
    }

    public int NOR_REP_Id_FreightBill
    {
        get => _model.NOR_REP_Id_FreightBill;
        set
        {
            if (_model.NOR_REP_Id_FreightBill == value)
            {
                return;
            }

            _model.NOR_REP_Id_FreightBill = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_REP_Id_FreightBill));
        }
    }

    public int NOR_REP_Id_PackageLabel
    {
        get => _model.NOR_REP_Id_PackageLabel;
        set
        {
            if (_model.NOR_REP_Id_PackageLabel == value)
            {
                return;
            }

            _model.NOR_REP_Id_PackageLabel = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_REP_Id_PackageLabel));
        }
    }

    public string NOR_Address
    {
        get => _model.NOR_Address;
        set
        {
            if (_model.NOR_Address == value)
            {
                return;
            }

            _model.NOR_Address = value;
            DataChanged = true;
            OnPropertyChangedWebIfNeeded(nameof(NOR_Address));
            // Runs the manual-versus-derived address rule. Under NoActions, for example inside
            // UpdateAddress, the rule returns at once, so an address filled in by rules is never
            // marked as manual.
            NOR_Address_Action(false);
        }
    }

    /// <summary>
    /// Picks the contact field that the notification type uses: the email for Mail, the mobile
    /// number for SMS, and an empty string for every other type.
    /// </summary>
    private string NotificationTypeUsesPhoneOrEmail(string email, string mobilePhone)
    {
        if (NOR_NOT_Id == (int)NOT_NotificationType.Mail)
        {
            return email;
        }

        if (NOR_NOT_Id == (int)NOT_NotificationType.SMS)
        {
            return mobilePhone;
        }

        return string.Empty;
    }

    public bool NOR_ManualAddress
    {
        get => _model.NOR_ManualAddress;
        set
        {
            if (_model.NOR_ManualAddress == value)
            {
                return;
            }

            _model.NOR_ManualAddress = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_ManualAddress));
        }
    }

    public bool NOR_IsAutoCustomerQueryNotification
    {
        get => _model.NOR_IsAutoCustomerQueryNotification;
        set
        {
            if (_model.NOR_IsAutoCustomerQueryNotification == value)
            {
                return;
            }

            _model.NOR_IsAutoCustomerQueryNotification = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_IsAutoCustomerQueryNotification));
            OnPropertyChanged(nameof(Image));
        }
    }

    public bool NOR_AttachFreightBill
    {
        get => _model.NOR_AttachFreightBill;
        set
        {
            if (_model.NOR_AttachFreightBill == value)
            {
                return;
            }

            _model.NOR_AttachFreightBill = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_AttachFreightBill));
        }
    }

    public bool NOR_AttachPackageLabels
    {
        get => _model.NOR_AttachPackageLabels;
        set
        {
            if (_model.NOR_AttachPackageLabels == value)
            {
                return;
            }

            _model.NOR_AttachPackageLabels = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_AttachPackageLabels));
        }
    }

    public bool NOR_CopiedFromConsolidationChild
    {
        get => _model.NOR_CopiedFromConsolidationChild;
        set
        {
            if (_model.NOR_CopiedFromConsolidationChild == value)
            {
                return;
            }

            _model.NOR_CopiedFromConsolidationChild = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_CopiedFromConsolidationChild));
        }
    }

    public DateTime NOR_Created
    {
        get => _model.NOR_Created;
        set
        {
            if (_model.NOR_Created == value)
            {
                return;
            }

            _model.NOR_Created = value;
            DataChanged = true;
            OnPropertyChanged(nameof(NOR_Created));
        }
    }

    public bool NotNotified => !Notified.HasValue;

    public DateTime? Notified
    {
        get
        {
            // Searches the delivery's notification log for the first entry that belongs to this
            // request. There is no date when there is no delivery, no log or no match, and
            // NotNotified is then true.
            var notification = Delivery?.NotificationLog?.FirstOrDefault(n => n.NOL_NOR_Id == NOR_Id);
            return notification?.NOL_Date;
        }
    }

    /// <summary>
    /// Default - if the notification is empty in criteria with no receiver set
    /// and no selections set (STS, DAT, POT, QUS). This can happen when a po
    /// defines notification rules that are not relevant for the current delivery
    /// </summary>
    public bool Empty
    {
        get
        {
            // A request counts as empty only when it has no notification type, no selection rows
            // and no ticked wrapper.
            if (NOR_NOT_Id != 0)
            {
                return false;
            }

            if (Selections.Count != 0)
            {
                return false;
            }

            return !SelectionWrappers.Any(s => s.IsChecked);
        }
    }

    /// <summary>
    /// Defaults to 0, which matches no enum member. Image then falls to Recipient, and
    /// UpdateAddress skips every Type-based branch.
    /// </summary>
    public Types Type { get; set; }

    public Office Office => _cache.Offices.GetSingle(OFF_Id);

    public NotificationType NotificationType => _cache.NotificationTypes.GetSingle(OFF_Id, NOR_NOT_Id, true);

    public NotificationReceiver NotificationReceiver => _cache.NotificationReceivers.GetSingle(OFF_Id, NOR_NOE_Id, true);

    public NotificationTrigger NotificationTrigger => _cache.NotificationTriggers.GetSingle(OFF_Id, NOR_NOG_Id, true);

    public ImagePositions Image
    {
        get
        {
            // Without a linked preference and not an automatic customer query, no icon is shown.
            // Otherwise the icon reflects which party the request came from.
            if (NOR_NOP_Id == 0 && !NOR_IsAutoCustomerQueryNotification)
            {
                return ImagePositions.Empty;
            }

            switch (Type)
            {
                case Types.Customer:
                case Types.Sender:
                case Types.Receiver:
                    return ImagePositions.Customer;
                case Types.CustomerReference:
                    return ImagePositions.Contact;
                case Types.CustomerProject:
                    return ImagePositions.Project;
                case Types.HomeDelivery:
                    return ImagePositions.Truck;
                // Covers an unset Type (0) as well as any value outside the enum.
                default:
                    return ImagePositions.Recipient;
            }
        }
    }

    private void SetMET_Id()
    {
        // The message type is left alone while no notification type is set, but the report preview
        // is always recomputed.
        if (NOR_NOT_Id != 0)
        {
            NOR_MET_Id = (int)GetNOR_MET_Id();
        }

        SetReportPreviewName();
    }

    private void SetReportPreviewName()
    {
        try
        {
            if (this.Delivery == null)
            {
                return;
            }

            // A message group id of 0 means no group applies, so the preview keeps its current
            // value.
            var nor_meg_id = Cyritia.Main.Order.DispatchV2.Notification.NotificationBase.GetMEG_Id(this, this.Delivery);
            if (nor_meg_id == 0)
            {
                return;
            }

            // The report is resolved from the office, the message group, the current message type
            // and the delivery status. That is why SetMET_Id sets NOR_MET_Id before calling this
            // method.
            var report = _messageGroupDataSource.GetREPId(OFF_Id, nor_meg_id, NOR_MET_Id, this.Delivery.DEL_PST_Id);
            if (report == null)
            {
                return;
            }

            NOR_REP_Id_Preview = report.REP_Id;
        }
        catch (Exception e)
        {
            // Failures are logged and swallowed, so a property setter that calls this method never
            // throws from it. The preview stays unchanged.
            _cyritiaLogger.LogError(e, "");
        }
    }

    public string SelectedNotificationSourceName
    {
        get
        {
            return NotificationTrigger?.Name;
        }
    }

    public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<NotificationTrigger> NotificationTriggers
    {
        get
        {
            // Built once from the cache for the OFF_Id current at first access, without a header
            // row, and sorted by Id ascending.
            if (_noticationTriggers == null)
            {
                _noticationTriggers = _implementationV2FilteredListFactory.Create<NotificationTrigger, Cyritia.Main.Model.Cache.NotificationTrigger>();
                _cache.NotificationTriggers.LoadSelectableItems(OFF_Id, SelectableItem.Types.HeaderNone, _noticationTriggers);
                _noticationTriggers.View.SortDescriptions.Add(new SortDescription("Id", ListSortDirection.Ascending));
            }

            return _noticationTriggers.View;
        }
    }

    public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Cyritia.Main.Common.CacheItems.SelectableItems.Report> Reports
    {
        get
        {
            if (_reports == null)
            {
                _reports = _implementationV2FilteredListFactory.Create<Cyritia.Main.Common.CacheItems.SelectableItems.Report, Cyritia.Main.Model.Cache.Report>();
                // Only reports flagged as eligible for notifications are offered, and the list is
                // loaded with an empty entry.
                _reports.Filter = (rep) => rep.REP_EligibleNotification;
                _cache.Reports.LoadSelectableItems(OFF_Id, SelectableItem.Types.Empty, _reports);
            }

            return _reports.View;
        }
    }

    public ListCollectionViewEx<MessageType> MessageTypes {
        get
        {
            if (_messageTypes == null)
            {
                _messageTypes = _implementationFilteredListFactory.Create<MessageType>(OFF_Id, RefreshDataMessage.DataTypes.MessageTypes);
                _messageTypes.Filter = FilterMessageTypes;
                // The Id 0 header row is kept by FilterMessageTypes. MessageTypes.Refresh in the
                // NOR_NOT_Id setter reapplies the filter after the type changes.
                _cache.MessageTypes.LoadSelectableItems(OFF_Id, SelectableItem.Types.HeaderNone, _messageTypes);
            }
            return _messageTypes.View;
        }
    }

    private bool FilterMessageTypes(MessageType MET)
    {
        // The Id 0 row is always shown. Other rows are shown only when the notification type
        // derived from the message type equals NOR_NOT_Id, and a message type with no derived type
        // is hidden.
        if (MET.Id == 0) { return true; }
        var type = Cyritia.Main.Order.DispatchV2.Notification.NotificationBase.GetNotificationType((MET_MessageType)MET.MET_Id);
        if (type == null) { return false; }
        return type == (NOT_NotificationType)NOR_NOT_Id;
    }

    private void LoadWrappers()
    {
        // Before the old wrappers are discarded, each selection linked to one of them by a
        // positive NRS_Id is flagged Delete. The first matching selection per wrapper is flagged,
        // and then the next wrapper is checked.
        if (SelectionWrappers?.Count > 0 && Selections?.Count > 0)
        {
            foreach (var wrapper in SelectionWrappers)
            {
                foreach (var item in Selections)
                {
                    if (item.NRS_Id > 0 && item.NRS_Id == wrapper.NRS_Id)
                    {
                        item.Delete = true;
                        break;
                    }
                }
            }
        }

        SelectionWrappers = _observableCollectionExFactory.Create<NotificationSelectionWrapper>();

        // The "all" wrapper is always at index 0 and starts ticked; SetAllWrapperToValue relies on
        // that position. It is given no base, so its Id is 0. Each add suppresses notification,
        // and one change event is raised after the list is complete.
        SelectionWrappers.Add(new NotificationSelectionWrapper(this, null) { IsAll = true, Name = TerminologyProvider.GetCommonTerminology(TerminologyProvider.CommonTerminology.ComboBox_AnyAll), IsChecked = true }, supressNotification: true);

        NotificationRequestHelper helper = _notificationRequestHelperFactory.Create();
        // The trigger id is cast to its enum to choose which set of options (for example statuses
        // or damage types) is offered.
        var wrappers = helper.GetSelection(OFF_Id, (NOG_NotificationTrigger)NOR_NOG_Id);
        foreach (var item in wrappers)
        {
            SelectionWrappers.Add(new NotificationSelectionWrapper(this, item), supressNotification: true);
        }

        OnPropertyChanged(nameof(SelectionWrappers));
    }

    private void CheckWrappers()
    {
        // Setting all to false makes sure to only pic one action
        if (Selections.ActiveItems.Count > 0)
        {
            // SetAllWrapperToValue(false) unticks "all" only when some wrapper is ticked. If none
            // is ticked, it forces "all" on instead.
            SetAllWrapperToValue(false);
        }

        foreach (var item in Selections.ActiveItems)
        {
            foreach (var wrapper in SelectionWrappers)
            {
                var found = false;
                // Each selection is matched on the first positive id it carries, checked in the
                // order damage type, POD type, status, query set. The wrapper's Id must equal that
                // id.
                if (item.NRS_DAT_Id > 0 && item.NRS_DAT_Id == wrapper.Id)
                {
                    found = true;
                }
                else if (item.NRS_POT_Id > 0 && item.NRS_POT_Id == wrapper.Id)
                {
                    found = true;
                }
                else if (item.NRS_STS_Id > 0 && item.NRS_STS_Id == wrapper.Id)
                {
                    found = true;
                }
                else if (item.NRS_QUS_Id > 0 && item.NRS_QUS_Id == wrapper.Id)
                {
                    found = true;
                }

                if (found)
                {
                    // SetIsChecked is used so that the IsChecked setter's side effects, which
                    // would create or delete selections and mark the row dirty, do not run while
                    // existing data is being loaded.
                    wrapper.SetIsChecked(true);
                    wrapper.NRS_Id = item.NRS_Id;
                    // TryAdd keeps the first selection mapped to a wrapper. A later selection with
                    // the same id does not replace it.
                    _wrapperSyncLookup.TryAdd(wrapper, item);
                    // One wrapper per selection, so a selection never ticks more than one option.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// These four properties all derive from Selections and SelectionWrappers, so they are raised
    /// together after any selection change.
    /// </summary>
    private void RefreshSelectionProperties()
    {
        OnPropertyChanged(nameof(Selections));
        OnPropertyChanged(nameof(SelectedNotificationSourceName));
        OnPropertyChanged(nameof(SelectionName));
        OnPropertyChanged(nameof(SelectionTooltip));
    }

    /// <summary>
    /// Keeps at least one wrapper ticked. For example, unticking the last ticked option calls this
    /// with false, no wrapper is then ticked, v becomes true, and "all" is ticked again.
    /// </summary>
    private void SetAllWrapperToValue(bool v)
    {
        if (SelectionWrappers.Count > 0)
        {
            if (SelectionWrappers.All(s => !s.IsChecked))
            {
                v = true;
            }

            // Only index 0, the "all" wrapper, is changed, through SetIsChecked so that no sync
            // runs for it.
            SelectionWrappers[0].SetIsChecked(v);
        }
    }

    /// <summary>
    /// Called when "all" is toggled. It unticks every specific option without creating or deleting
    /// selections; the caller's sync of the "all" wrapper flags every selection for deletion.
    /// </summary>
    private void SetAllWrappersToNotChecked()
    {
        foreach (var item in SelectionWrappers)
        {
            if (item.IsAll == false)
            {
                item.SetIsChecked(false);
            }
        }
    }

    public string SelectionName
    {
        get
        {
            // With one ticked wrapper the result is its name, bracketed unless it is "all". With
            // three ticked options whose first is "Delivered", it becomes "[ Delivered + 2 ]".
            // With none ticked, the "none" term is used.
            var num = SelectionWrappers.Count(s => s.IsChecked);
            if (num == 1)
            {
                var wrapper = SelectionWrappers.FirstOrDefault(s => s.IsChecked);
                if (wrapper.IsAll)
                {
                    return wrapper.Name;
                }
                else
                {
                    return "[ " + wrapper.Name + " ]";
                }
            }

            if (num > 1)
            {
                return "[ " + SelectionWrappers.FirstOrDefault(s => s.IsChecked)?.Name + " + " + (num - 1) + " ]";
            }

            return TerminologyProvider.GetTerminology("COMMON_CBO_None");
        }
    }

    public string SelectionTooltip
    {
        get
        {
            // Lists the names of all ticked wrappers, separated by commas, in wrapper order.
            return string.Join(", ", SelectionWrappers.Where(s => s.IsChecked).Select(s => s.Name));
        }
    }

    /// <summary>
    /// The stored selection rows, including those flagged Delete. CheckWrappers and Copy read
    /// ActiveItems instead.
    /// </summary>
    public ListBase<NotificationRequestSelection> Selections { get; set; }

    public ObservableCollectionEx<NotificationSelectionWrapper> SelectionWrappers { get; set; }

    /// <summary>
    /// These four lookups return false when Selections is null and otherwise test the matching id
    /// column of each row.
    /// </summary>
    public bool SelectionsContainDamageType(int DAT_Id)
    {
        if (Selections == null)
        {
            return false;
        }

        return Selections.Any(s => s.NRS_DAT_Id == DAT_Id);
    }

    public bool SelectionsContainPodType(int POT_Id)
    {
        if (Selections == null)
        {
            return false;
        }

        return Selections.Any(s => s.NRS_POT_Id == POT_Id);
    }

    public bool SelectionsContainQuerySet(int QUS_Id)
    {
        if (Selections == null)
        {
            return false;
        }

        return Selections.Any(s => s.NRS_QUS_Id == QUS_Id);
    }

    public bool SelectionsContainStatus(int STS_Id)
    {
        if (Selections == null)
        {
            return false;
        }

        return Selections.Any(s => s.NRS_STS_Id == STS_Id);
    }

    public bool ManuallyChanged { get; set; }

    public Guid TmpGuid { get; set; } //This tmp guid is for the copying of a job only!

    /// <summary>
    /// While NoActions is set, writes are ignored entirely, including writes of false.
    /// </summary>
    public override bool DataChanged
    {
        get => base.DataChanged;
        set
        {
            if (NoActions)
            {
                return;
            }

            base.DataChanged = value;
            // Every accepted write also updates ManuallyChanged to the same value.
            ManuallyChanged = value;

            // Setting true marks the model for saving. Setting false leaves the model's save
            // action as it was, so Load resets it to Nothing explicitly.
            _model.SaveAction = value ? ModelBase.SaveActions.Save : _model.SaveAction;
        }
    }

    /// <summary>
    /// The load flag lets callers skip the rule. An empty address switches back to a derived
    /// address; a non-empty one is treated as typed in by hand.
    /// </summary>
    private void NOR_Address_Action(bool load)
    {
        if (load || NoActions)
        {
            return;
        }

        if (string.IsNullOrEmpty(_model.NOR_Address))
        {
            NOR_ManualAddress = false;
            UpdateAddress();
        }
        else
        {
            // The manual flag is set before the receiver changes, so the NOR_NOE_Id setter's call
            // to UpdateAddress returns at once and keeps the typed address.
            NOR_ManualAddress = true;
            NOR_NOE_Id = 1; //Manually set NOR_Address should reset the notification receiver to manually otherwise it will be overwritten by the received address again.
        }
    }
    #region Constructors

    /// <summary>
    /// Always throws; it only satisfies generic constraints.
    /// </summary>
    public NotificationRequest()
        : base(null, null)
    {
        //Generic only
        throw new InvalidOperationException("Do not use, only to allow generic");
    }

    /// <summary>
    /// Runs the full constructor with no parent and no model, assigns the same fields again, then
    /// always throws.
    /// </summary>
    public NotificationRequest(INotificationRequestFactory dataNotificationRequestFactory, INotificationRequestSelectionFactory notificationRequestSelectionFactory, IListBaseFactory listBaseFactory, INotificationRequestHelperFactory notificationRequestHelperFactory, IObservableCollectionExFactory observableCollectionExFactory, Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory implementationFilteredListFactory, Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory, Cyritia.Main.Server.Interfaces.Settings.Messages.IMessageGroup messageGroupDataSource, ICyritiaLogger cyritiaLogger, Common.ICache cache)
        : this(dataNotificationRequestFactory, notificationRequestSelectionFactory, listBaseFactory, notificationRequestHelperFactory, observableCollectionExFactory, implementationFilteredListFactory, implementationV2FilteredListFactory, messageGroupDataSource, cyritiaLogger, cache, null, null)
    {
        //Generic only

        _dataNotificationRequestFactory = dataNotificationRequestFactory;
        _notificationRequestSelectionFactory = notificationRequestSelectionFactory;
        _listBaseFactory = listBaseFactory;
        _notificationRequestHelperFactory = notificationRequestHelperFactory;
        _observableCollectionExFactory = observableCollectionExFactory;
        _implementationFilteredListFactory = implementationFilteredListFactory;
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _messageGroupDataSource = messageGroupDataSource;
        _cache = cache;

        // Any caller of this constructor gets an exception after construction completes.
        throw new Exception(@"Do not use, only to allow generic");
    }

    /// <summary>
    /// Fields are set first because the Delivery, NOR_DEL_Id and Load steps below already use the
    /// factories and the cache.
    /// </summary>
    public NotificationRequest(INotificationRequestFactory dataNotificationRequestFactory, INotificationRequestSelectionFactory notificationRequestSelectionFactory, IListBaseFactory listBaseFactory, INotificationRequestHelperFactory notificationRequestHelperFactory, IObservableCollectionExFactory observableCollectionExFactory, Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory implementationFilteredListFactory, Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory, IMessageGroup messageGroupDataSource, ICyritiaLogger cyritiaLogger, Common.ICache cache, Delivery parent, Model.Order.NotificationRequest? model = null)
        : base(cyritiaLogger, parent)
    {
        _dataNotificationRequestFactory = dataNotificationRequestFactory;
        _notificationRequestSelectionFactory = notificationRequestSelectionFactory;
        _listBaseFactory = listBaseFactory;
        _notificationRequestHelperFactory = notificationRequestHelperFactory;
        _observableCollectionExFactory = observableCollectionExFactory;
        _implementationFilteredListFactory = implementationFilteredListFactory;
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _messageGroupDataSource = messageGroupDataSource;
        _cache = cache;

        // Selections, SelectionWrappers and the lookup must exist before Delivery and Load run,
        // since those steps reach SetMET_Id, LoadWrappers and AddSelections.
        Selections = _listBaseFactory.Create<NotificationRequestSelection>(this, null);
        SelectionWrappers = _observableCollectionExFactory.Create<NotificationSelectionWrapper>();
        TmpGuid = Guid.NewGuid();
        _wrapperSyncLookup = new Dictionary<NotificationSelectionWrapper, NotificationRequestSelection>();

        // Sets the parent (and OFF_Id, if still 0) and records the delivery id on the model.
        if (parent != null)
        {
            Delivery = parent;
            NOR_DEL_Id = parent.DEL_Id;
        }

        if (Parent != null)
        {
            // The web event is wired only when the delivery loads notifications on the web,
            // matching IsInWebMode at construction time.
            if (Parent is Delivery del && del.Settings.LoadNotificationsOnWeb)
            {
                PropertyChangedWeb += del_PropertyChangedWeb;
            }
        }

        // Without a model the request stays blank apart from the parent-derived values.
        if (model != null)
        {
            Load(model);
        }

        // Clears any dirty state raised by the setters above, so a freshly built or loaded request
        // starts unchanged.
        DataChanged = false;
    }

    /// <summary>
    /// The value is set before the constructor body runs, so every new instance computes its
    /// preview lazily on first read.
    /// </summary>
    private int _NOR_REP_Id_Preview = -1; //-1 means not set!

    #endregion Constructors
    #region Methods

    /// <summary>
    /// A single selection goes through the same path as a list, so wrappers are ticked and synced
    /// the same way.
    /// </summary>
    public void AddSelection(NotificationRequestSelection selections)
    {
        AddSelections(new List<NotificationRequestSelection>() { selections });
    }

    public void AddSelections(List<NotificationRequestSelection> selections)
    {
        Selections.AddRange(selections);
       
        // Order matters: CheckWrappers ticks wrappers and fills the lookup.
        // SyncWrappersWithSelection then finds each ticked wrapper in the lookup and clears Delete
        // on its selection instead of adding a duplicate.
        CheckWrappers();
        SyncWrappersWithSelection();
        RefreshSelectionProperties();
    }

    /// <summary>
    /// Raises change events only for the two validated fields, so their validation messages are
    /// re-evaluated.
    /// </summary>
    public override void NotifyAllFields()
    {
        OnPropertyChanged(nameof(NOR_NOT_Id));
        OnPropertyChanged(nameof(NOR_Address));
    }

    public override string this[string columnName]
    {
        get
        {
            // Returns no error while validation is suppressed. Columns not listed here fall back
            // to the base indexer.
            if (SuppressValidation) return null;
            switch (columnName)
            {
                case nameof(NOR_NOT_Id):
                    return ValidateField(nameof(NOR_NOT_Id), NOR_NOT_Id);
                case nameof(NOR_Address):
                    return ValidateField(nameof(NOR_Address), NOR_Address);
            }
            return base[columnName];
        }
    }

    /// <summary>
    /// Only the notification type is mandatory; an empty address is not flagged by this method.
    /// </summary>
    protected override bool IsMandatory(string columnName)
    {
        switch (columnName)
        {
            case nameof(NOR_NOT_Id):
                return true;
        }
        return false;
    }

    /// <summary>
    /// Replaces the model, then rebuilds wrappers and selections from it, and leaves the request
    /// marked unchanged.
    /// </summary>
    internal override void Load(Model.Order.NotificationRequest model)
    {
        _model = model;
        // Records the id read from storage so the base class can tell stored rows from new ones.
        XXX_Id_Database = XXX_Id;

        // Wrappers are built for the model's trigger before the selections are added, so
        // CheckWrappers can tick the matching options.
        LoadWrappers();

        var selections = new List<NotificationRequestSelection>();
        foreach (var item in model.Selections)
        {
            var selection = _notificationRequestSelectionFactory.Create(Delivery, item);
            selections.Add(selection);
        }

        // The rows just flagged by LoadWrappers are cleared along with the rest; the list is
        // rebuilt from the model's selections.
        Selections.Clear();
        AddSelections(selections);

        // A stored explicit report counts as manually selected.
        if (NOR_REP_Id > 0)
        {
            ReportManuallySelected = true;
        }

        // With true, the address rule is skipped, so the stored address and manual flag are kept
        // exactly as loaded.
        NOR_Address_Action(true);

        // Both resets are needed: the DataChanged setter only changes SaveAction when given true,
        // so the model's save action has to be cleared directly.
        _model.SaveAction = ModelBase.SaveActions.Nothing;
        DataChanged = false;
    }

    /// <summary>
    /// The new request is created with the target delivery as its parent before the values are
    /// copied over.
    /// </summary>
    public NotificationRequest Copy(Delivery target, CopyMode mode)
    {
        var item = _dataNotificationRequestFactory.Create(target, null);
        Copy(this, item, mode);
        return item;
    }

    public static void Copy(NotificationRequest x, NotificationRequest y, CopyMode mode)
    {
        // NoActions on the target suppresses DataChanged writes and the address rules while values
        // are copied, so the copied address and manual flag are not re-derived.
        y.NoActions = true;

        // An exact copy keeps the ids of the same row. Any other mode zeroes them so the copy is
        // stored as a new row.
        if (mode == CopyMode.Exact)
        {
            y.NOR_Id = x.NOR_Id;
            y.NOR_DEL_Id = x.NOR_DEL_Id;
        }
        else
        {
            y.NOR_Id = 0;
            y.NOR_DEL_Id = 0;
        }

        // Setters still raise events and run SetMET_Id, MessageTypes.Refresh and LoadWrappers
        // where they change a value, because those steps do not check NoActions.
        y.OFF_Id = x.OFF_Id;
        y.NOR_NOT_Id = x.NOR_NOT_Id;
        y.NOR_NOP_Id = x.NOR_NOP_Id;
        y.NOR_MET_Id = x.NOR_MET_Id;
        y.NOR_NOE_Id = x.NOR_NOE_Id;
        y.NOR_NOG_Id = x.NOR_NOG_Id;
        y.NOR_REP_Id = x.NOR_REP_Id;
        y.NOR_REP_Id_FreightBill = x.NOR_REP_Id_FreightBill;
        y.NOR_REP_Id_PackageLabel = x.NOR_REP_Id_PackageLabel;
        y.NOR_Address = x.NOR_Address;
        y.NOR_Created = x.NOR_Created;
        y.NOR_ManualAddress = x.NOR_ManualAddress;
        y.NOR_NOG_Id = x.NOR_NOG_Id;
        y.NOR_IsAutoCustomerQueryNotification = x.NOR_IsAutoCustomerQueryNotification;
        y.NOR_AttachFreightBill = x.NOR_AttachFreightBill;
        y.NOR_AttachPackageLabels = x.NOR_AttachPackageLabels;
        y.NOR_CopiedFromConsolidationChild = x.NOR_CopiedFromConsolidationChild;

        var selections = new List<NotificationRequestSelection>();
        // Only active selections are copied, so rows flagged for deletion on the source are
        // dropped.
        foreach (var item in x.Selections.ActiveItems)
        {
            selections.Add(item.Copy(y.Delivery, mode));
        }

        y.AddSelections(selections);

        // NoActions is restored before DataChanged, because the setter would ignore the write
        // while actions were off. The copy is then marked for saving.
        y.NoActions = false;

        y.DataChanged = true;

    }

    /// <summary>
    /// Defaults for a new request on a delivery: the office's default notification type (0 if
    /// none), a manual receiver and the status-change trigger. Nothing happens without a delivery.
    /// </summary>
    public void SetNewValues()
    {
        if (Delivery == null)
        {
            return;
        }

        // These setters fire their usual reactions. The type change may re-derive the address, and
        // the trigger change rebuilds the wrappers.
        NOR_NOT_Id = _cache.NotificationTypes.GetDefault(Delivery.OFF_Id)?.NOT_Id ?? 0;
        NOR_NOE_Id = (int)NOE_NotificationReceiver.Manual;
        NOR_NOG_Id = (int)NOG_NotificationTrigger.StatusChange;
    }

    /// <summary>
    /// Returns true if the NOR_Address is changed
    /// </summary>
    /// <returns></returns>
    public bool UpdateAddress()
    {
        // A manual address is never overwritten, and without a delivery there is no source to read
        // from.
        if (NOR_ManualAddress || this.Delivery == null)
        {
            return false;
        }

        // The previous NoActions value is saved and restored, so nested calls keep the caller's
        // setting. While it is true, assigning NOR_Address neither flags the address as manual nor
        // marks the row changed.
        var lastNoActions = NoActions;
        NoActions = true;
        var lastDataChanged = DataChanged;
        var emailAddress = "";
        var phoneNumber = "";

        // Only the first matching branch runs. The receiver id is checked first, then the
        // request's Type, then the automatic customer query. A branch whose source id is 0 falls
        // through to the next one.
        if (NOR_NOE_Id == (int)NOE_NotificationReceiver.DeliveryAddress)
        {
            (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.EndAddress);
        }
        else if (NOR_NOE_Id == (int)NOE_NotificationReceiver.PickupAddress)
        {
            (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.StartAddress);
        }
        else if (NOR_NOE_Id == (int)NOE_NotificationReceiver.Customer && Delivery.DEL_CUS_Id != 0)
        {
            (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.Customer);
        }
        else if (NOR_NOE_Id == (int)NOE_NotificationReceiver.CustomerReference && Delivery.DEL_CRE_Id != 0)
        {
            (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.CustomerReference);
        }
        else if (Type == Types.CustomerReference && Delivery.DEL_CRE_Id != 0)
        {
            (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.CustomerReference);
        }
        else if (Type == Types.CustomerProject && Delivery.DEL_CPR_Id != 0)
        {
            (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.CustomerProject);
        }
        else if (Type == Types.Customer && Delivery.DEL_CUS_Id != 0)
        {
            (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.Customer);
        }
        else if (Type == Types.Sender && Delivery.StartAddress.ADR_CUS_Id != 0)
        {
            (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.StartAddress.Customer);
        }
        else if (Type == Types.Receiver && Delivery.EndAddress.ADR_CUS_Id != 0)
        {
            (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.EndAddress.Customer);
        }
        else if (Type == Types.HomeDelivery)
        {
            (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.EndAddress);
        }
        else if (NOR_IsAutoCustomerQueryNotification && Delivery.DEL_CUS_Id != 0)
        {
            // For an automatic customer query, the customer reference's contact is used when there
            // is one. The customer's email and first phone fill whatever is still blank.
            if (Delivery.DEL_CRE_Id != 0)
            {
                (emailAddress, phoneNumber) = GetEmailAndPhoneData(Delivery.CustomerReference);
            }

            var customer = Delivery.Customer;
            if (string.IsNullOrWhiteSpace(emailAddress))
            {
                emailAddress = customer.CUS_EmailAddress;
            }

            if (string.IsNullOrWhiteSpace(phoneNumber))
            {
                phoneNumber = customer.CUS_Phone1;
            }
        }

        var notificationAddressUpdatedByNotificationRules = false;
        // Example: for an SMS request with the DeliveryAddress receiver, the end address's phone
        // is used; for Mail, its email is used. Any other type yields an empty string.
        var usedAddress = NotificationTypeUsesPhoneOrEmail(emailAddress, phoneNumber);

        // The return value reports whether the derived value differed from the previous address.
        if (!string.IsNullOrEmpty(usedAddress))
        {
            notificationAddressUpdatedByNotificationRules = NOR_Address != usedAddress;
            NOR_Address = usedAddress;
        }
        else if (NOR_NOP_Id > 0)
        {
            // With nothing derived, a linked preference supplies its stored address, even if that
            // address is empty.
            var preference = _cache.NotificationPreferences.GetSingle(OFF_Id, NOR_NOP_Id, true);
            notificationAddressUpdatedByNotificationRules = NOR_Address != preference.NOP_Address;
            NOR_Address = preference.NOP_Address;
        }

        // These writes happen while NoActions is still true, so DataChanged stays as it was and
        // clearing the manual flag does not mark the row dirty.
        DataChanged = lastDataChanged;
        NOR_ManualAddress = false;
        NoActions = lastNoActions;

        return notificationAddressUpdatedByNotificationRules;
    }

    /// <summary>
    /// Each source type has its own phone field: mobile for a customer reference, the second phone
    /// for a project, the first phone for a customer, and the single phone of an address. Null or
    /// any other object yields two empty strings.
    /// </summary>
    private static (string, string) GetEmailAndPhoneData(object provider)
    {
        switch (provider)
        {
            case CustomerReference customerReference:
                return (customerReference.CRE_EmailAddress, customerReference.CRE_MobilePhone);
            case CustomerProject customerProject:
                return (customerProject.CPR_EmailAddress, customerProject.CPR_Phone2);
            case Customer customer:
                return (customer.CUS_EmailAddress, customer.CUS_Phone1);
            case Address address:
                return (address.ADR_EmailAddress, address.ADR_Phone);
            default:
                return (string.Empty, string.Empty);
        }
    }

    /// <summary>
    /// Reports a notification-request sync change only when the model's recorded changes include
    /// one of the four columns listed below; every other column is ignored.
    /// </summary>
    internal SyncChanges CheckChanges()
    {
        var syncChanges = new SyncChanges();

        // Get changes that is done on Notification
        var modelChanges = _model.GetChanges<Model.Order.NotificationRequest>();

        foreach (var change in modelChanges)
        {
            var columnName = change.Name;

            switch (columnName)
            {
                case nameof(NOR_NOT_Id):
                case nameof(NOR_REP_Id_FreightBill):
                case nameof(NOR_Address):
                case nameof(NOR_AttachFreightBill):
                    syncChanges.NotificationRequest = true;
                    break;
            }
        }

        return syncChanges;
    }

    /// <summary>
    /// Copies the preference's values and selections onto this request. NOR_NOP_Id is set before
    /// the message type is resolved, so GetNOR_MET_Id reads this preference.
    /// </summary>
    public void SetValuesFromNotificationPreference(NotificationPreference preference)
    {
        OFF_Id = preference.OFF_Id;
        NOR_NOT_Id = preference.NOP_NOT_Id;
        NOR_NOP_Id = preference.NOP_Id;
        NOR_REP_Id = preference.NOP_REP_Id;
        NOR_REP_Id_FreightBill = preference.NOP_REP_Id_FreightBill;
        NOR_REP_Id_PackageLabel = preference.NOP_REP_Id_PackageLabel;
        NOR_AttachFreightBill = preference.NOP_AttachFreightBill;
        NOR_AttachPackageLabels = preference.NOP_AttachPackageLabels;
        NOR_NOE_Id = preference.NOP_NOE_Id;
        NOR_NOG_Id = preference.NOP_NOG_Id;
        // Recomputed explicitly because the earlier NOR_NOT_Id setter ran SetMET_Id while the old
        // preference was still linked.
        NOR_MET_Id = (int)GetNOR_MET_Id();

        // Rebuilt even if the trigger did not change, since the NOR_NOG_Id setter only rebuilds on
        // a change.
        LoadWrappers();

        var list = new List<NotificationRequestSelection>();
        foreach (var item in preference.Selections)
        {
            var selection = _notificationRequestSelectionFactory.Create(Delivery, new Model.Order.NotificationRequestSelection()
            {
                OFF_Id = item.OFF_Id,
                NRS_DAT_Id = item.NPS_DAT_Id,
                NRS_POT_Id = item.NPS_POT_Id,
                NRS_STS_Id = item.NPS_STS_Id,
                NRS_QUS_Id = item.NPS_QUS_Id
            });
            // New selections are marked changed so they are saved with the request.
            selection.DataChanged = true;
            list.Add(selection);
        }

        AddSelections(list);
    }

    /// <summary>
    /// A non-zero message type on the linked preference wins. Otherwise the type is derived from
    /// the notification type and the trigger.
    /// </summary>
    private MET_MessageType GetNOR_MET_Id()
    {
        if (NotificationPreference != null && NotificationPreference.NOP_MET_Id != 0)
        {
            return (MET_MessageType)NotificationPreference.NOP_MET_Id;
        }

        return Cyritia.Main.Order.DispatchV2.Notification.NotificationBase.GetMessageType((NOT_NotificationType)NOR_NOT_Id, (NOG_NotificationTrigger)NOR_NOG_Id);
    }

    /// <summary>
    /// Runs the sync for each ticked specific option; "all" is skipped so that loading never flags
    /// every selection for deletion.
    /// </summary>
    private void SyncWrappersWithSelection()
    {
        foreach (var currentWrapper in SelectionWrappers.Where(s => s.IsChecked && s.IsAll == false))
        {
            SyncWrappersAndSelection(currentWrapper);
        }
    }

    /// <summary>
    /// For the "all" wrapper, every selection is flagged Delete, whether it was ticked or unticked.
    /// </summary>
    private void SyncWrappersAndSelection(NotificationSelectionWrapper wrapper)
    {
        if (wrapper.IsAll)
        {
            foreach (var item in Selections)
            {
                item.Delete = true;
            }
        }
        else
        {
            // A known wrapper only toggles its paired selection: ticked keeps it, unticked flags
            // it Delete.
            if (_wrapperSyncLookup.TryGetValue(wrapper, out var found1))
            {
                found1.Delete = wrapper.IsChecked ? false : true;
                return;
            }

            // An unknown wrapper gets a new selection row. Its id goes into the column that
            // matches the current trigger, and any other trigger leaves all four id columns at
            // their defaults.
            var selection = _notificationRequestSelectionFactory.Create(Delivery, null);
            selection.NRS_NOR_Id = NOR_Id;
            selection.Delete = false;
            if ((int)NOG_NotificationTrigger.StatusChange == NOR_NOG_Id)
            {
                selection.NRS_STS_Id = wrapper.Id;
            }
            else if ((int)NOG_NotificationTrigger.DamageRegistered == NOR_NOG_Id)
            {
                selection.NRS_DAT_Id = wrapper.Id;
            }
            else if ((int)NOG_NotificationTrigger.POD == NOR_NOG_Id)
            {
                selection.NRS_POT_Id = wrapper.Id;
            }
            else if ((int)NOG_NotificationTrigger.Query == NOR_NOG_Id)
            {
                selection.NRS_QUS_Id = wrapper.Id;
            }

            _wrapperSyncLookup.Add(wrapper, selection);
            // The row is mapped first so that a later untick finds it and flags it instead of
            // adding another.
            Selections.Add(selection, false);
        }
    }

    /// <summary>
    /// Wrappers are used for displaying the options in the selection menu.
    /// The NRS_Id can be used to distinguish between new and existing selections for the same NRS_*_Id. 
    /// </summary>
    public class NotificationSelectionWrapper : NotificationSelectionWrapperBase, INotifyPropertyChanged
    {
        /// <summary>
        /// The owning request, whose selection and wrapper helpers run whenever the user changes
        /// IsChecked.
        /// </summary>
        private readonly NotificationRequest _parent;
        private bool _isChecked;

        public event PropertyChangedEventHandler? PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
        }

        public bool IsAll { get; set; }

        /// <summary>
        /// Changes the tick and raises only this wrapper's change event; selections, the other
        /// wrappers and the parent's dirty state are left untouched.
        /// </summary>
        public void SetIsChecked(bool value)
        {
            //This is only to be used for not triggering the parent events in some cases

            _isChecked = value;
            OnPropertyChanged(nameof(IsChecked));
        }

        /// <summary>
        /// A user tick runs the full flow: adjust the other wrappers, sync the selection row, mark
        /// the parent changed, and refresh the parent's selection texts.
        /// </summary>
        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value)
                {
                    return;
                }

                _isChecked = value;
                // Ticking or unticking "all" clears every specific option. A specific option only
                // adjusts "all", which comes back on when nothing is ticked.
                if (IsAll)
                {
                    _parent.SetAllWrappersToNotChecked();
                }
                else
                {
                    _parent.SetAllWrapperToValue(false);
                }

                _parent.SyncWrappersAndSelection(this);
                _parent.DataChanged = true;
                _parent.RefreshSelectionProperties();
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        /// <summary>
        /// Set by CheckWrappers from the stored selection it matched. Wrappers for options not yet
        /// stored keep 0.
        /// </summary>
        public int NRS_Id
        {
            get; set;
        }

        /// <summary>
        /// Without a base, as for the "all" wrapper, Id stays 0 and Name is set by the caller.
        /// </summary>
        public NotificationSelectionWrapper(NotificationRequest parent, NotificationSelectionWrapperBase? wrapperBase = null)
        {
            _parent = parent;
            if (wrapperBase != null)
            {
                Id = wrapperBase.Id;
                Name = wrapperBase.Name;
            }
        }
    }

    /// <summary>
    /// Carries the id and display name of one selectable option;
    /// NotificationRequestHelper.GetSelection returns these.
    /// </summary>
    public class NotificationSelectionWrapperBase
    {
        public string Name { get; set; }

        public int Id { get; set; }

        public NotificationSelectionWrapperBase()
        {
        }
    }

    #endregion Methods
    #region Inner classes

    /// <summary>
    /// Records which party a request was created for. Image and UpdateAddress branch on it, and the
    /// value 0 matches no member.
    /// </summary>
    public enum Types
    {
        Customer = 1,
        CustomerReference = 2,
        Sender = 3,
        Receiver = 4,
        CustomerProject = 5,
        HomeDelivery = 6
    }

    #endregion Inner classes
}
