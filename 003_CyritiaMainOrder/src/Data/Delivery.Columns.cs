/*
 * Exposes the stored columns of a delivery as properties that read from and write to the wrapped
 * _model object, so that edits made through this partial class are tracked and announced. Most
 * setters compare the new value with the stored one and do nothing when they are equal; on a real
 * change they store the value, set DataChanged and raise OnPropertyChanged, and some also notify
 * dependent computed properties. Many setters also raise flags such as AutoDispatchDataChanged,
 * PriceDataChanged, TimeSuggestionDataChanged, TollDataChanged or WeightDataChanged, which mark
 * which later recalculations are due, and a few then call a matching _Action(false) method once
 * the new value is in place. Setters guarded by _noManualChangeForValidOrderAndSimilarFlags record
 * a manual-change marker unless that guard is raised, which lets code inside the class change the
 * flags without counting it as a user edit.
 */
using NodaTime;
using Cyritia.Main.Model.Tables;
using System;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery : OrderDataItem<Cyritia.Main.Model.Order.Delivery>, IDisposable
    {
        #region DataTable

        #region INSIGHT columns

        /// <summary>
        /// Stores the start address id in the model; a real change marks the delivery dirty and
        /// also notifies StartAddress so bindings on the resolved address refresh together with the
        /// id.
        /// </summary>
        public int DEL_ADR_Id_Start
        {
            get { return _model.DEL_ADR_Id_Start; }

            set
            {
                // The equality check keeps a repeated assignment of the same id, e.g. writing 5
                // over 5, from setting DataChanged or firing any notification.
                if (_model.DEL_ADR_Id_Start != value)
                {
                    _model.DEL_ADR_Id_Start = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ADR_Id_Start));

                    // To update StartAddress
                    OnPropertyChanged(nameof(StartAddress));
                }
            }
        }

        /// <summary>
        /// Same pattern as the start id: a real change marks the delivery dirty and notifies both
        /// this id and EndAddress.
        /// </summary>
        public int DEL_ADR_Id_End
        {
            get { return _model.DEL_ADR_Id_End; }

            set
            {
                if (_model.DEL_ADR_Id_End != value)
                {
                    _model.DEL_ADR_Id_End = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ADR_Id_End));

                    // To update EndAddress
                    OnPropertyChanged(nameof(EndAddress));
                }
            }
        }

        /// <summary>
        /// A real change of the consignor id marks the delivery dirty and notifies ConsignorAddress
        /// as well as the id itself.
        /// </summary>
        public int DEL_ADR_Id_Consignor
        {
            get { return _model.DEL_ADR_Id_Consignor; }

            set
            {
                if (_model.DEL_ADR_Id_Consignor != value)
                {
                    _model.DEL_ADR_Id_Consignor = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ADR_Id_Consignor));

                    // To update ConsignorAddress
                    OnPropertyChanged(nameof(ConsignorAddress));
                }
            }
        }

        /// <summary>
        /// A real change of the consignee id marks the delivery dirty and notifies ConsigneeAddress
        /// as well as the id itself.
        /// </summary>
        public int DEL_ADR_Id_Consignee
        {
            get { return _model.DEL_ADR_Id_Consignee; }

            set
            {
                if (_model.DEL_ADR_Id_Consignee != value)
                {
                    _model.DEL_ADR_Id_Consignee = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ADR_Id_Consignee));

                    // To update ConsigneeAddress
                    OnPropertyChanged(nameof(ConsigneeAddress));
                }
            }
        }

        /// <summary>
        /// Besides the dirty flag, a change here raises AutoDispatchDataChanged, so auto-dispatch
        /// data is treated as stale whenever this hub id moves.
        /// </summary>
        public int DEL_HUB_Id_CollectionFreight
        {
            get { return _model.DEL_HUB_Id_CollectionFreight; }

            set
            {
                if (_model.DEL_HUB_Id_CollectionFreight != value)
                {
                    _model.DEL_HUB_Id_CollectionFreight = value;

                    AutoDispatchDataChanged = true;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_HUB_Id_CollectionFreight));

                    // Runs only after the model holds the new id and the notification has gone
                    // out, so the action works with the updated value; every _Action call made by
                    // the setters here passes false.
                    DEL_HUB_Id_CollectionFreight_Action(false);
                }
            }
        }

        /// <summary>
        /// Creator user id column: a real change only marks the delivery dirty and notifies, with
        /// no recalculation flag.
        /// </summary>
        public int DEL_USR_Id_Created
        {
            get { return _model.DEL_USR_Id_Created; }

            set
            {
                if (_model.DEL_USR_Id_Created != value)
                {
                    _model.DEL_USR_Id_Created = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_USR_Id_Created));
                }
            }
        }

        /// <summary>
        /// Changing user id column: a real change only marks the delivery dirty and notifies, with
        /// no recalculation flag.
        /// </summary>
        public int DEL_USR_Id_Changed
        {
            get { return _model.DEL_USR_Id_Changed; }

            set
            {
                if (_model.DEL_USR_Id_Changed != value)
                {
                    _model.DEL_USR_Id_Changed = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_USR_Id_Changed));
                }
            }
        }

        /// <summary>
        /// Unlike the other writable columns here, this setter writes straight to the model with no
        /// equality check, no DataChanged and no notification, so assigning it alone leaves the
        /// delivery's dirty state untouched.
        /// </summary>
        public int DEL_POD_Id_Lookup
        {
            get { return _model.DEL_POD_Id_Lookup; }

            set
            {
                // DEL_POD_Id_Lookup should can be changed by External Id fetched From Message
                _model.DEL_POD_Id_Lookup = value;
            }
        }

        /// <summary>
        /// A real change also sets _trailManuallySet, on any differing assignment through this
        /// property whoever the caller is; assigning the current value leaves that flag as it was.
        /// </summary>
        public int DEL_TRA_Id
        {
            get { return _model.DEL_TRA_Id; }

            set
            {
                if (_model.DEL_TRA_Id != value)
                {
                    _model.DEL_TRA_Id = value;

                    DataChanged = true;
                    _trailManuallySet = true;
                    OnPropertyChanged(nameof(DEL_TRA_Id));
                }
            }
        }

        /// <summary>
        /// After storing and notifying, a real change runs DEL_OCT_Id_Action(false) so the action
        /// sees the new id.
        /// </summary>
        public int DEL_OCT_Id
        {
            get { return _model.DEL_OCT_Id; }

            set
            {
                if (_model.DEL_OCT_Id != value)
                {
                    _model.DEL_OCT_Id = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_OCT_Id));

                    OnPropertyChanged(nameof(DEL_OCT_Id));

                    DEL_OCT_Id_Action(false);
                }
            }
        }

        /// <summary>
        /// Plain column: a real change marks the delivery dirty and notifies, nothing more.
        /// </summary>
        public int DEL_EDT_Id_EdiImport
        {
            get { return _model.DEL_EDT_Id_EdiImport; }

            set
            {
                if (_model.DEL_EDT_Id_EdiImport != value)
                {
                    _model.DEL_EDT_Id_EdiImport = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_EDT_Id_EdiImport));
                }
            }
        }

        /// <summary>
        /// A real change notifies OnTime and AcceptableTimeFailure in addition to the id, but
        /// raises no recalculation flag.
        /// </summary>
        public int DEL_TFR_Id
        {
            get { return _model.DEL_TFR_Id; }

            set
            {
                if (_model.DEL_TFR_Id != value)
                {
                    _model.DEL_TFR_Id = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_TFR_Id));

                    // To update OnTime and AcceptableTimeFailure
                    OnPropertyChanged(nameof(OnTime));
                    OnPropertyChanged(nameof(AcceptableTimeFailure));
                }
            }
        }

        /// <summary>
        /// A real change notifies the id and the three QuerySet-derived properties before the
        /// action runs.
        /// </summary>
        public int DEL_QUS_Id
        {
            get { return _model.DEL_QUS_Id; }

            set
            {
                if (_model.DEL_QUS_Id != value)
                {
                    _model.DEL_QUS_Id = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_QUS_Id));

                    // To update QuerySet, QuerySetComplete, QuerySetHasNegativeAnswers
                    OnPropertyChanged(nameof(QuerySet));
                    OnPropertyChanged(nameof(QuerySetComplete));
                    OnPropertyChanged(nameof(QuerySetHasNegativeAnswers));

                    // Called last, after all four notifications, so listeners of QuerySet and its
                    // status properties have already been told of the new id when the action
                    // executes.
                    DEL_QUS_Id_Action(false);
                }
            }
        }

        /// <summary>
        /// DEL_DateSelectionDone's setter only ever sets this to true, never back to false, so it
        /// stays true after the first real change until some caller sets it to false through its
        /// public setter.
        /// </summary>
        public bool DEL_DateSelectionDoneChanged { get; set; }

        /// <summary>
        /// A real change sets both DataChanged and DEL_DateSelectionDoneChanged, so callers can
        /// tell this flag apart from other edits.
        /// </summary>
        public bool DEL_DateSelectionDone
        {
            get { return _model.DEL_DateSelectionDone; }

            set
            {
                if (_model.DEL_DateSelectionDone != value)
                {
                    _model.DEL_DateSelectionDone = value;

                    DataChanged = true;
                    DEL_DateSelectionDoneChanged = true;
                    OnPropertyChanged(nameof(DEL_DateSelectionDone));
                }
            }
        }

        /// <summary>
        /// Plain flag column: a real change marks the delivery dirty and notifies, with no
        /// recalculation flag.
        /// </summary>
        public bool DEL_EnableDateSelection
        {
            get { return _model.DEL_EnableDateSelection; }

            set
            {
                if (_model.DEL_EnableDateSelection != value)
                {
                    _model.DEL_EnableDateSelection = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_EnableDateSelection));
                }
            }
        }

        /// <summary>
        /// Plain flag column: a real change marks the delivery dirty and notifies.
        /// </summary>
        public bool DEL_AllowDeliveryNotHome
        {
            get { return _model.DEL_AllowDeliveryNotHome; }

            set
            {
                if (_model.DEL_AllowDeliveryNotHome != value)
                {
                    _model.DEL_AllowDeliveryNotHome = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_AllowDeliveryNotHome));
                }
            }
        }

        /// <summary>
        /// Only DataChanged and the notification are touched here; no auto-dispatch or price flag
        /// is raised when this flag changes.
        /// </summary>
        public bool DEL_RoutingDone
        {
            get { return _model.DEL_RoutingDone; }

            set
            {
                if (_model.DEL_RoutingDone != value)
                {
                    _model.DEL_RoutingDone = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_RoutingDone));
                }
            }
        }

        /// <summary>
        /// Nullable DateTime uses lifted equality: null over null counts as equal and does nothing,
        /// while null to a time or a time to null counts as a change and marks the delivery dirty.
        /// </summary>
        public DateTime? DEL_InfoMessageSent
        {
            get { return _model.DEL_InfoMessageSent; }

            set
            {
                if (_model.DEL_InfoMessageSent != value)
                {
                    _model.DEL_InfoMessageSent = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_InfoMessageSent));
                }
            }
        }

        /// <summary>
        /// Same nullable comparison and dirty handling as DEL_InfoMessageSent.
        /// </summary>
        public DateTime? DEL_TimeWindowMessageSent
        {
            get { return _model.DEL_TimeWindowMessageSent; }

            set
            {
                if (_model.DEL_TimeWindowMessageSent != value)
                {
                    _model.DEL_TimeWindowMessageSent = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_TimeWindowMessageSent));
                }
            }
        }

        /// <summary>
        /// Same nullable comparison and dirty handling as the other message timestamps.
        /// </summary>
        public DateTime? DEL_ETAMessageSent
        {
            get { return _model.DEL_ETAMessageSent; }

            set
            {
                if (_model.DEL_ETAMessageSent != value)
                {
                    _model.DEL_ETAMessageSent = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ETAMessageSent));
                }
            }
        }

        /// <summary>
        /// Same nullable comparison and dirty handling as the other message timestamps.
        /// </summary>
        public DateTime? DEL_DateSelectionMessageSent
        {
            get { return _model.DEL_DateSelectionMessageSent; }

            set
            {
                if (_model.DEL_DateSelectionMessageSent != value)
                {
                    _model.DEL_DateSelectionMessageSent = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_DateSelectionMessageSent));
                }
            }
        }

        /// <summary>
        /// Read-only: with no setter, assignments to the rating through this class do not compile,
        /// and the value can only change in the underlying model.
        /// </summary>
        public int? DEL_Rating
        {
            get { return _model.DEL_Rating; }
            // Not allowed to change! -> Only set in web
        }

        /// <summary>
        /// Read-only like DEL_Rating; no notification is ever raised for it from this class.
        /// </summary>
        public string DEL_RatingComment
        {
            get { return _model.DEL_RatingComment; }
            // Not allowed to change! -> Only set in web
        }

        /// <summary>
        /// Read-only like DEL_Rating; the nullable date is passed through from the model unchanged.
        /// </summary>
        public DateTime? DEL_RatingDate
        {
            get { return _model.DEL_RatingDate; }
            // Not allowed to change! -> Only set in web
        }

        /// <summary>
        /// The internal setter limits changes of the creation timestamp to code in the same
        /// assembly; a real change still marks the delivery dirty and notifies.
        /// </summary>
        public DateTime DEL_CreateDate
        {
            get { return _model.DEL_CreateDate; }

            internal set
            {
                if (_model.DEL_CreateDate != value)
                {
                    _model.DEL_CreateDate = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_CreateDate));
                }
            }
        }

        /// <summary>
        /// Internal setter like DEL_CreateDate; lifted equality means null over null does nothing.
        /// </summary>
        public DateTime? DEL_ChangedDate
        {
            get { return _model.DEL_ChangedDate; }

            internal set
            {
                if (_model.DEL_ChangedDate != value)
                {
                    _model.DEL_ChangedDate = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ChangedDate));
                }
            }
        }

        /// <summary>
        /// The order date drives several recalculations, so a real change saves the old date, may
        /// update the manual date and the price list helper, raises five change flags, notifies and
        /// finally runs DEL_OrderDate_Action.
        /// </summary>
        public LocalDate DEL_OrderDate
        {
            get { return _model.DEL_OrderDate; }

            set
            {
                // An assignment of the default LocalDate is rejected: nothing is stored and no
                // flag is set, but the notification is still raised so a bound editor that
                // produced an empty date re-reads the current stored date.
                if (value == default)
                {
                    OnPropertyChanged(nameof(DEL_OrderDate));

                    return;
                }

                if (_model.DEL_OrderDate != value)
                {
                    // Captured before the model is overwritten, so changing from day A to day B
                    // leaves day A in _previousOrderDate.
                    _previousOrderDate = _model.DEL_OrderDate;

                    // _manualOrderDate follows the new date only while DontSetManualOrderDate is
                    // false; setting that flag first lets a caller change the order date without
                    // replacing the last manual date.
                    if (!DontSetManualOrderDate)
                        _manualOrderDate = value;

                    _model.DEL_OrderDate = value;

                    // With Settings.ApplyPriceListHelper on, the price list helper is moved to the
                    // same date so it matches the model; with it off, the helper is not touched.
                    if (Settings.ApplyPriceListHelper)
                        _priceListHelper.OrderDate = value;

                    DataChanged = true;

                    // OrderDate is also considered when calculating ETA and TimeWindow...
                    AutoDispatchDataChanged = true;
                    // Besides auto-dispatch, the order date change raises the time suggestion,
                    // price and toll flags, so all four recalculations are marked due.
                    TimeSuggestionDataChanged = true;
                    PriceDataChanged = true;
                    TollDataChanged = true;

                    OnPropertyChanged(nameof(DEL_OrderDate));
                    // In WebMode a second notification goes out through OnPropertyChangedWeb after
                    // the regular one; outside WebMode only the regular notification is raised.
                    if (WebMode)
                    {
                        OnPropertyChangedWeb(nameof(DEL_OrderDate));
                    }

                    // Runs last, after the model, the helper, the flags and the notifications are
                    // updated, so the action sees a fully applied new date.
                    DEL_OrderDate_Action(false);
                }
            }
        }

        /// <summary>
        /// Nullable export timestamp: a real change, including null to a time, marks the delivery
        /// dirty and notifies.
        /// </summary>
        public DateTime? DEL_ExportedDate
        {
            get { return _model.DEL_ExportedDate; }

            set
            {
                if (_model.DEL_ExportedDate != value)
                {
                    _model.DEL_ExportedDate = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ExportedDate));
                }
            }
        }

        /// <summary>
        /// Nullable LocalDate with lifted equality; a real change marks the delivery dirty,
        /// notifies and then runs DEL_SenderReferenceDate_Action(false).
        /// </summary>
        public LocalDate? DEL_SenderReferenceDate
        {
            get { return _model.DEL_SenderReferenceDate; }

            set
            {
                if (_model.DEL_SenderReferenceDate != value)
                {
                    _model.DEL_SenderReferenceDate = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_SenderReferenceDate));

                    DEL_SenderReferenceDate_Action(false);
                }
            }
        }

        /// <summary>
        /// A real change sets both DataChanged and AutoDispatchDataChanged before notifying.
        /// </summary>
        public bool DEL_CollectionFreight
        {
            get { return _model.DEL_CollectionFreight; }

            set
            {
                if (_model.DEL_CollectionFreight != value)
                {
                    _model.DEL_CollectionFreight = value;

                    DataChanged = true;
                    // Also consider change in stops and times
                    AutoDispatchDataChanged = true;
                    OnPropertyChanged(nameof(DEL_CollectionFreight));
                }
            }
        }

        /// <summary>
        /// Plain count column: a real change marks the delivery dirty and notifies, with no
        /// recalculation flag.
        /// </summary>
        public int DEL_ExpectedFreights
        {
            get { return _model.DEL_ExpectedFreights; }

            set
            {
                if (_model.DEL_ExpectedFreights != value)
                {
                    _model.DEL_ExpectedFreights = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ExpectedFreights));
                }
            }
        }

        public bool DEL_CombinationOrder
        {
            get { return _model.DEL_CombinationOrder; }

            set
            {
                if (_model.DEL_CombinationOrder != value)
                {
                    _model.DEL_CombinationOrder = value;

                    DataChanged = true;
                    // Also consider change in stops and times
                    AutoDispatchDataChanged = true;
                    OnPropertyChanged(nameof(DEL_CombinationOrder));
                }
            }
        }

        /// <summary>
        /// A real change marks dispatch and price data as changed, may flip DEL_NotToBeCredited to
        /// the opposite value, and then clears the valid-price mark on every crediting unit of the
        /// consigned shipments.
        /// </summary>
        public bool DEL_CreditConsignment
        {
            get { return _model.DEL_CreditConsignment; }

            set
            {
                if (_model.DEL_CreditConsignment != value)
                {
                    _model.DEL_CreditConsignment = value;

                    DataChanged = true;
                    AutoDispatchDataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_CreditConsignment));

                    // Keeps DEL_NotToBeCredited the inverse of this flag unless it was changed by
                    // hand; e.g. this flag just became true while DEL_NotToBeCredited is also
                    // true, so both are equal and DEL_NotToBeCredited is set to false.
                    if (!DEL_NotToBeCreditedManualChange
                        && DEL_NotToBeCredited == DEL_CreditConsignment)
                    {
                        // The guard is saved, raised and then restored around the write so
                        // DEL_NotToBeCredited's setter does not set its manual-change marker;
                        // restoring the saved value rather than false keeps a guard raised by an
                        // outer caller intact.
                        var orig = _noManualChangeForValidOrderAndSimilarFlags;
                        _noManualChangeForValidOrderAndSimilarFlags = true;

                        // This goes through DEL_NotToBeCredited's full setter, so
                        // UpdateInvoiceStatus and UpdateShipmentsCreditingStatus run here, before
                        // the crediting units below are touched.
                        DEL_NotToBeCredited = !DEL_CreditConsignment;

                        _noManualChangeForValidOrderAndSimilarFlags = orig;
                    }

                    // Set all RCUs invalid
                    foreach (var shipment in ConsignedShipments)
                    {
                        // Visits each crediting unit of each shipment in ConsignedShipments on
                        // every real change of this flag, whether or not DEL_NotToBeCredited was
                        // adjusted above, so none of them keeps a price marked valid under the
                        // previous setting.
                        foreach (var rcu in shipment.ResourceCreditingUnits)
                        {
                            rcu.RCU_HasValidPrice = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A real change marks the delivery dirty and raises PriceDataChanged, but not
        /// AutoDispatchDataChanged.
        /// </summary>
        public bool DEL_Trashed
        {
            get { return _model.DEL_Trashed; }

            set
            {
                if (_model.DEL_Trashed != value)
                {
                    _model.DEL_Trashed = value;

                    DataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_Trashed));
                }
            }
        }

        /// <summary>
        /// Same handling as DEL_Trashed: dirty plus price recalculation flag.
        /// </summary>
        public bool DEL_Missed
        {
            get { return _model.DEL_Missed; }

            set
            {
                if (_model.DEL_Missed != value)
                {
                    _model.DEL_Missed = value;

                    DataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_Missed));
                }
            }
        }

        /// <summary>
        /// A change made while _noManualChangeForValidOrderAndSimilarFlags is false is counted as
        /// manual.
        /// </summary>
        public bool DEL_ValidOrder
        {
            get { return _model.DEL_ValidOrder; }

            set
            {
                if (_model.DEL_ValidOrder != value)
                {
                    _model.DEL_ValidOrder = value;

                    // The marker is only ever set to true here, never cleared, so one manual
                    // change keeps DEL_ValidOrderManualChange true even if the flag is later set
                    // back.
                    if (!_noManualChangeForValidOrderAndSimilarFlags)
                    {
                        DEL_ValidOrderManualChange = true;
                    }

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ValidOrder));
                }
            }
        }

        /// <summary>
        /// Same manual-change handling as DEL_ValidOrder, recorded in
        /// DEL_ReadyForInvoicingManualChange.
        /// </summary>
        public bool DEL_ReadyForInvoicing
        {
            get { return _model.DEL_ReadyForInvoicing; }

            set
            {
                if (_model.DEL_ReadyForInvoicing != value)
                {
                    _model.DEL_ReadyForInvoicing = value;

                    if (!_noManualChangeForValidOrderAndSimilarFlags)
                    {
                        DEL_ReadyForInvoicingManualChange = true;
                    }

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ReadyForInvoicing));
                }
            }
        }

        /// <summary>
        /// A real change records a manual change unless the guard is raised, updates the invoice
        /// status, raises PriceDataChanged and notifies this flag plus two dependent properties.
        /// </summary>
        public bool DEL_NotToBeInvoiced
        {
            get { return _model.DEL_NotToBeInvoiced; }

            set
            {
                if (_model.DEL_NotToBeInvoiced != value)
                {
                    _model.DEL_NotToBeInvoiced = value;

                    if (!_noManualChangeForValidOrderAndSimilarFlags)
                    {
                        DEL_NotToBeInvoicedManualChange = true;
                    }

                    DataChanged = true;

                    // Runs after the new flag is stored and before the notifications, so listeners
                    // of FormattedTax and ConsignmentsInvoicedInstead read state after this
                    // update.
                    UpdateInvoiceStatus();

                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_NotToBeInvoiced));
                    OnPropertyChanged(nameof(FormattedTax));
                    OnPropertyChanged(nameof(ConsignmentsInvoicedInstead));
                }
            }
        }

        /// <summary>
        /// Reached both from callers and from DEL_CreditConsignment's setter, which raises the
        /// guard so that path does not set DEL_NotToBeCreditedManualChange.
        /// </summary>
        public bool DEL_NotToBeCredited
        {
            get { return _model.DEL_NotToBeCredited; }

            set
            {
                if (_model.DEL_NotToBeCredited != value)
                {
                    _model.DEL_NotToBeCredited = value;

                    DataChanged = true;

                    if (!_noManualChangeForValidOrderAndSimilarFlags)
                    {
                        DEL_NotToBeCreditedManualChange = true;
                    }

                    // Both updates run after the model holds the new value; the invoice status
                    // update comes before the shipments crediting update.
                    UpdateInvoiceStatus();
                    UpdateShipmentsCreditingStatus();

                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_NotToBeCredited));
                }
            }
        }

        /// <summary>
        /// Nullable flag with three states: null, true and false are all distinct, so moving from
        /// null to false counts as a change and may set the manual marker.
        /// </summary>
        public bool? DEL_IncludeInStatistics
        {
            get { return _model.DEL_IncludeInStatistics; }

            set
            {
                if (_model.DEL_IncludeInStatistics != value)
                {
                    _model.DEL_IncludeInStatistics = value;

                    DataChanged = true;

                    if (!_noManualChangeForValidOrderAndSimilarFlags)
                    {
                        DEL_IncludeInStatisticsManualChange = true;
                    }

                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_IncludeInStatistics));
                }
            }
        }

        /// <summary>
        /// The stored value depends on DEL_HideUntilScannedAvailable, and both this flag and its
        /// availability are notified on a change.
        /// </summary>
        public bool DEL_HideUntilScanned
        {
            get { return _model.DEL_HideUntilScanned; }

            set
            {
                if (_model.DEL_HideUntilScanned != value)
                {
                    // When hiding is unavailable the stored value is forced to false; the guard
                    // above compares against the requested value, so assigning true while the
                    // stored value is already false still sets the manual marker, notifies and
                    // sets DataChanged.
                    if (DEL_HideUntilScannedAvailable)
                    {
                        _model.DEL_HideUntilScanned = value;
                    }
                    else
                    {
                        _model.DEL_HideUntilScanned = false;
                    }

                    if (!_noManualChangeForValidOrderAndSimilarFlags)
                    {
                        DEL_HideUntilScannedManualChange = true;
                    }

                    OnPropertyChanged(nameof(DEL_HideUntilScanned));
                    OnPropertyChanged(nameof(DEL_HideUntilScannedAvailable));
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Computed on each read: false as soon as any shipment in Shipments has SHI_STY_Id equal
        /// to CollectExpectFromCustomer, true otherwise, including when there are no shipments.
        /// </summary>
        public bool DEL_HideUntilScannedAvailable
        {
            get
            {
                foreach (var consignment in Shipments)
                {
                    if (consignment.SHI_STY_Id == STY_ShipmentType.CollectExpectFromCustomer)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Same manual-change handling as DEL_ValidOrder, recorded in
        /// DEL_NoTerminalEDIManualChange.
        /// </summary>
        public bool DEL_NoTerminalEDI
        {
            get { return _model.DEL_NoTerminalEDI; }

            set
            {
                if (_model.DEL_NoTerminalEDI != value)
                {
                    _model.DEL_NoTerminalEDI = value;

                    if (!_noManualChangeForValidOrderAndSimilarFlags)
                    {
                        DEL_NoTerminalEDIManualChange = true;
                    }

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_NoTerminalEDI));
                }
            }
        }

        /// <summary>
        /// Same manual-change handling as DEL_ValidOrder, recorded in
        /// DEL_ExcludeFromTimeFailureManualChange.
        /// </summary>
        public bool DEL_ExcludeFromTimeFailure
        {
            get { return _model.DEL_ExcludeFromTimeFailure; }

            set
            {
                if (_model.DEL_ExcludeFromTimeFailure != value)
                {
                    _model.DEL_ExcludeFromTimeFailure = value;

                    if (!_noManualChangeForValidOrderAndSimilarFlags)
                    {
                        DEL_ExcludeFromTimeFailureManualChange = true;
                    }

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ExcludeFromTimeFailure));
                }
            }
        }

        /// <summary>
        /// Plain flag column: a real change marks the delivery dirty and notifies.
        /// </summary>
        public bool DEL_DirectInvoice
        {
            get { return _model.DEL_DirectInvoice; }

            set
            {
                if (_model.DEL_DirectInvoice != value)
                {
                    _model.DEL_DirectInvoice = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_DirectInvoice));
                }
            }
        }

        /// <summary>
        /// Plain flag column: a real change marks the delivery dirty and notifies.
        /// </summary>
        public bool DEL_ConfirmationSentEmail
        {
            get { return _model.DEL_ConfirmationSentEmail; }

            set
            {
                if (_model.DEL_ConfirmationSentEmail != value)
                {
                    _model.DEL_ConfirmationSentEmail = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ConfirmationSentEmail));
                }
            }
        }

        /// <summary>
        /// Plain flag column like DEL_ConfirmationSentEmail.
        /// </summary>
        public bool DEL_ConfirmationSentFax
        {
            get { return _model.DEL_ConfirmationSentFax; }

            set
            {
                if (_model.DEL_ConfirmationSentFax != value)
                {
                    _model.DEL_ConfirmationSentFax = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ConfirmationSentFax));
                }
            }
        }

        /// <summary>
        /// A real change marks dirty and price data only.
        /// </summary>
        public bool DEL_NoFuelExtra
        {
            get { return _model.DEL_NoFuelExtra; }

            set
            {
                if (_model.DEL_NoFuelExtra != value)
                {
                    _model.DEL_NoFuelExtra = value;

                    DataChanged = true;
                    // No AutoDispatchDataChanged because PriceIndication is not considered
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_NoFuelExtra));
                }
            }
        }

        /// <summary>
        /// Same handling as DEL_NoFuelExtra: dirty and price flags only.
        /// </summary>
        public bool DEL_NoCurrencyExtra
        {
            get { return _model.DEL_NoCurrencyExtra; }

            set
            {
                if (_model.DEL_NoCurrencyExtra != value)
                {
                    _model.DEL_NoCurrencyExtra = value;

                    DataChanged = true;
                    // No AutoDispatchDataChanged because PriceIndication is not considered
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_NoCurrencyExtra));
                }
            }
        }

        /// <summary>
        /// A real change raises AutoDispatchDataChanged; unlike the four pickup and delivery flags
        /// below, it does not set _autoDispatchNoPickupOrDeliveryChanged.
        /// </summary>
        public bool DEL_NoAutoDispatch
        {
            get { return _model.DEL_NoAutoDispatch; }

            set
            {
                if (_model.DEL_NoAutoDispatch != value)
                {
                    _model.DEL_NoAutoDispatch = value;

                    DataChanged = true;
                    AutoDispatchDataChanged = true;
                    OnPropertyChanged(nameof(DEL_NoAutoDispatch));
                }
            }
        }

        /// <summary>
        /// _autoDispatchNoPickupOrDeliveryChanged is shared by four setters, this one,
        /// DEL_NoAutoDispatchDelivery, DEL_AutoDispatchDirectPickup and
        /// DEL_AutoDispatchDirectDelivery; a change of any of them sets it, and none of them clears
        /// it.
        /// </summary>
        public bool DEL_NoAutoDispatchPickup
        {
            get { return _model.DEL_NoAutoDispatchPickup; }

            set
            {
                if (_model.DEL_NoAutoDispatchPickup != value)
                {
                    _model.DEL_NoAutoDispatchPickup = value;

                    DataChanged = true;
                    AutoDispatchDataChanged = true;
                    _autoDispatchNoPickupOrDeliveryChanged = true;
                    OnPropertyChanged(nameof(DEL_NoAutoDispatchPickup));
                }
            }
        }

        /// <summary>
        /// Same flags as DEL_NoAutoDispatchPickup, including the shared pickup-or-delivery marker.
        /// </summary>
        public bool DEL_NoAutoDispatchDelivery
        {
            get { return _model.DEL_NoAutoDispatchDelivery; }

            set
            {
                if (_model.DEL_NoAutoDispatchDelivery != value)
                {
                    _model.DEL_NoAutoDispatchDelivery = value;

                    DataChanged = true;
                    AutoDispatchDataChanged = true;
                    _autoDispatchNoPickupOrDeliveryChanged = true;
                    OnPropertyChanged(nameof(DEL_NoAutoDispatchDelivery));
                }
            }
        }

        /// <summary>
        /// Same flags as DEL_NoAutoDispatchPickup, including the shared pickup-or-delivery marker.
        /// </summary>
        public bool DEL_AutoDispatchDirectPickup
        {
            get { return _model.DEL_AutoDispatchDirectPickup; }

            set
            {
                if (_model.DEL_AutoDispatchDirectPickup != value)
                {
                    _model.DEL_AutoDispatchDirectPickup = value;

                    DataChanged = true;
                    AutoDispatchDataChanged = true;
                    _autoDispatchNoPickupOrDeliveryChanged = true;
                    OnPropertyChanged(nameof(DEL_AutoDispatchDirectPickup));
                }
            }
        }

        /// <summary>
        /// Same flags as DEL_NoAutoDispatchPickup, including the shared pickup-or-delivery marker.
        /// </summary>
        public bool DEL_AutoDispatchDirectDelivery
        {
            get { return _model.DEL_AutoDispatchDirectDelivery; }

            set
            {
                if (_model.DEL_AutoDispatchDirectDelivery != value)
                {
                    _model.DEL_AutoDispatchDirectDelivery = value;

                    DataChanged = true;
                    AutoDispatchDataChanged = true;
                    _autoDispatchNoPickupOrDeliveryChanged = true;
                    OnPropertyChanged(nameof(DEL_AutoDispatchDirectDelivery));
                }
            }
        }

        /// <summary>
        /// Plain flag column: a real change marks the delivery dirty and notifies.
        /// </summary>
        public bool DEL_NoSpawn
        {
            get { return _model.DEL_NoSpawn; }

            set
            {
                if (_model.DEL_NoSpawn != value)
                {
                    _model.DEL_NoSpawn = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_NoSpawn));
                }
            }
        }

        /// <summary>
        /// Each of the three template flags notifies ScheduledTemplateInfo on a real change, so
        /// that property is refreshed whichever template flag moves.
        /// </summary>
        public bool DEL_ScheduledTemplate
        {
            get { return _model.DEL_ScheduledTemplate; }

            set
            {
                if (_model.DEL_ScheduledTemplate != value)
                {
                    _model.DEL_ScheduledTemplate = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ScheduledTemplate));
                    OnPropertyChanged(nameof(ScheduledTemplateInfo));
                }
            }
        }

        /// <summary>
        /// Same notifications as DEL_ScheduledTemplate, including ScheduledTemplateInfo.
        /// </summary>
        public bool DEL_WebTemplate
        {
            get { return _model.DEL_WebTemplate; }

            set
            {
                if (_model.DEL_WebTemplate != value)
                {
                    _model.DEL_WebTemplate = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_WebTemplate));
                    OnPropertyChanged(nameof(ScheduledTemplateInfo));
                }
            }
        }

        /// <summary>
        /// Same notifications as DEL_ScheduledTemplate, including ScheduledTemplateInfo.
        /// </summary>
        public bool DEL_MobileTemplate
        {
            get { return _model.DEL_MobileTemplate; }

            set
            {
                if (_model.DEL_MobileTemplate != value)
                {
                    _model.DEL_MobileTemplate = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_MobileTemplate));
                    OnPropertyChanged(nameof(ScheduledTemplateInfo));
                }
            }
        }

        /// <summary>
        /// Nullable LocalDate with lifted equality; a real change only marks the delivery dirty and
        /// notifies.
        /// </summary>
        public LocalDate? DEL_ScheduledDate
        {
            get { return _model.DEL_ScheduledDate; }

            set
            {
                if (_model.DEL_ScheduledDate != value)
                {
                    _model.DEL_ScheduledDate = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ScheduledDate));
                }
            }
        }

        /// <summary>
        /// String inequality compares contents, so an equal string in a new instance does nothing,
        /// while null and the empty string count as different values.
        /// </summary>
        public string DEL_ProjectNumber
        {
            get { return _model.DEL_ProjectNumber; }

            set
            {
                if (_model.DEL_ProjectNumber != value)
                {
                    _model.DEL_ProjectNumber = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ProjectNumber));
                }
            }
        }

        /// <summary>
        /// Same string comparison as DEL_ProjectNumber; a real change marks dirty and notifies.
        /// </summary>
        public string DEL_GoodsType
        {
            get { return _model.DEL_GoodsType; }

            set
            {
                if (_model.DEL_GoodsType != value)
                {
                    _model.DEL_GoodsType = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_GoodsType));
                }
            }
        }

        /// <summary>
        /// Same string comparison as DEL_ProjectNumber; a real change marks dirty and notifies.
        /// </summary>
        public string DEL_Text
        {
            get { return _model.DEL_Text; }

            set
            {
                if (_model.DEL_Text != value)
                {
                    _model.DEL_Text = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_Text));
                }
            }
        }

        /// <summary>
        /// Same string comparison as DEL_ProjectNumber; a real change marks dirty and notifies.
        /// </summary>
        public string DEL_ExtraText
        {
            get { return _model.DEL_ExtraText; }

            set
            {
                if (_model.DEL_ExtraText != value)
                {
                    _model.DEL_ExtraText = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ExtraText));
                }
            }
        }

        /// <summary>
        /// Same string comparison as DEL_ProjectNumber; a real change marks dirty and notifies.
        /// </summary>
        public string DEL_SenderInstruction
        {
            get { return _model.DEL_SenderInstruction; }

            set
            {
                if (_model.DEL_SenderInstruction != value)
                {
                    _model.DEL_SenderInstruction = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_SenderInstruction));
                }
            }
        }

        /// <summary>
        /// Same string comparison as DEL_ProjectNumber; a real change marks dirty and notifies.
        /// </summary>
        public string DEL_ExternalMessage
        {
            get { return _model.DEL_ExternalMessage; }

            set
            {
                if (_model.DEL_ExternalMessage != value)
                {
                    _model.DEL_ExternalMessage = value;

                    DataChanged = true;
                    OnPropertyChanged(nameof(DEL_ExternalMessage));
                }
            }
        }

        /// <summary>
        /// A real change marks the delivery dirty and raises PriceDataChanged; null over null does
        /// nothing.
        /// </summary>
        public decimal? DEL_MissedFactor
        {
            get { return _model.DEL_MissedFactor; }

            set
            {
                if (_model.DEL_MissedFactor != value)
                {
                    _model.DEL_MissedFactor = value;

                    DataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_MissedFactor));
                }
            }
        }

        /// <summary>
        /// Decimal equality ignores trailing zeros, so assigning 10.0 over a stored 10.00 counts as
        /// unchanged and raises nothing.
        /// </summary>
        public decimal? DEL_ManualPrice
        {
            get { return _model.DEL_ManualPrice; }

            set
            {
                if (_model.DEL_ManualPrice != value)
                {
                    _model.DEL_ManualPrice = value;

                    // No AutoDispatchDataChanged because PriceIndication is not considered
                    DataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_ManualPrice));
                }
            }
        }

        /// <summary>
        /// Dirty and price flags only, with the same nullable decimal comparison as
        /// DEL_ManualPrice.
        /// </summary>
        public decimal? DEL_ManualDiscountFactor
        {
            get { return _model.DEL_ManualDiscountFactor; }

            set
            {
                if (_model.DEL_ManualDiscountFactor != value)
                {
                    _model.DEL_ManualDiscountFactor = value;

                    DataChanged = true;
                    // No AutoDispatchDataChanged because PriceIndication is not considered
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_ManualDiscountFactor));
                }
            }
        }

        /// <summary>
        /// Non-nullable factor: a real change marks dirty and price data.
        /// </summary>
        public decimal DEL_OffTimeFactor
        {
            get { return _model.DEL_OffTimeFactor; }

            set
            {
                if (_model.DEL_OffTimeFactor != value)
                {
                    _model.DEL_OffTimeFactor = value;

                    DataChanged = true;
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_OffTimeFactor));
                }
            }
        }

        /// <summary>
        /// Volume, area and load meter changes set WeightDataChanged and PriceDataChanged rather
        /// than AutoDispatchDataChanged directly.
        /// </summary>
        public decimal? DEL_Volume
        {
            get { return _model.DEL_Volume; }

            set
            {
                if (_model.DEL_Volume != value)
                {
                    _model.DEL_Volume = value;

                    DataChanged = true;
                    WeightDataChanged = true; // AutoDispatchDataChanged in INSIGHT because of weight not to exceeds Truck weight
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_Volume));
                }
            }
        }

        /// <summary>
        /// Same flags as DEL_Volume.
        /// </summary>
        public decimal? DEL_Area
        {
            get { return _model.DEL_Area; }

            set
            {
                if (_model.DEL_Area != value)
                {
                    _model.DEL_Area = value;

                    DataChanged = true;
                    WeightDataChanged = true; // AutoDispatchDataChanged in INSIGHT because of weight not to exceeds Truck weight
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_Area));
                }
            }
        }

        /// <summary>
        /// Same flags as DEL_Volume.
        /// </summary>
        public decimal? DEL_LoadMeter
        {
            get { return _model.DEL_LoadMeter; }

            set
            {
                if (_model.DEL_LoadMeter != value)
                {
                    _model.DEL_LoadMeter = value;

                    DataChanged = true;
                    WeightDataChanged = true; // AutoDispatchDataChanged in INSIGHT because of weight not to exceeds Truck weight
                    PriceDataChanged = true;
                    OnPropertyChanged(nameof(DEL_LoadMeter));
                }
            }
        }
        #endregion

        #endregion
    }
}
