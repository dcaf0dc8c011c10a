/*
 * Keeps the dispatch screen's event wiring, its selected-shipment message text, its suggestion
 * requests and its periodic data checks together in one place. ClearEvents unhooks the order
 * checker, every child view model, resource list and pane window, and drops some of them.
 * MessageDisplayType picks which delivery text ShipmentMessage builds. ShipmentMessage caches that
 * text until the type changes or the user edits it. StartVerifyData runs a background loop that
 * re-checks shipment data every minute or when signalled, and StopVerifyData ends it.
 * VerifyDataInProgress keeps two check passes from overlapping.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.ShipmentsView;
using Cyritia.Main.Order.DispatchV2.Suggestions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Cyritia.Main.Order.DispatchV2
{
	public partial class DispatchViewModel : ViewModelBase, INotifyPropertyChanged, IDisposable
	{
		/// <summary>
		/// Each member is null-checked before its events are cleared. Resource items are cleared
		/// one by one before the lists' own ClearEvents(true) calls. After this runs, Panes is
		/// null, so WindowsViewModels returns an empty list.
		/// </summary>
		private void ClearEvents()
		{
			_internetOrderChecker.Orders.CollectionChanged -= this.Orders_CollectionChanged;

			if (_resources != null)
			{
				foreach (var item in _resources.ItemsClone)
				{
					if (item != null)
						item.ClearEvents();
				}
			}
			if (_unassignedResourceShipments != null)
				_unassignedResourceShipments.ClearEvents();

			if (_unassignedShipments != null)
				_unassignedShipments.ClearEvents();

			if (_resources != null)
				_resources.ClearEvents(true);

			if (_containers != null)
				_containers.ClearEvents(true);

			if (_routes != null)
				_routes.ClearEvents(true);
			if (_vehiclesViewModel != null)
				_vehiclesViewModel.ClearEvents();
			if (_employeesViewModel != null)
				_employeesViewModel.ClearEvents();
			if (_trailersViewModel != null)
				_trailersViewModel.ClearEvents();
			if (_subcontractorsViewModel != null)
				_subcontractorsViewModel.ClearEvents();
			if (_hubsViewModel != null)
				_hubsViewModel.ClearEvents();
			if (_routesViewModel != null)
				_routesViewModel.ClearEvents();
			if (_schedulePlannerViewModel != null)
				_schedulePlannerViewModel.ClearEvents();
			if (_mapViewModel != null)
				_mapViewModel.ClearEvents();
			if (_overviewMapViewModel != null)
				_overviewMapViewModel.ClearEvents();
			if (_ferriesViewModel != null)
				FerriesViewModel.ClearEvents();
			if (_eTAOverviewViewModel != null)
				_eTAOverviewViewModel.ClearEvents();
			if (_queueViewModel != null)
				_queueViewModel.ClearEvents();
			if (_filterViewModel != null)
				_filterViewModel.ClearEvents();
			if (_suggestionsViewModel != null)
				SuggestionsViewModel.ClearEvents();
			if (_consignmentsViewModel != null)
				_consignmentsViewModel.ClearEvents();

			if (_deliveryOptions != null)
				_deliveryOptions.ClearEvents();
			if (_routeGroups != null)
				_routeGroups.ClearEvents();
			if (_freightBillReports != null)
				_freightBillReports.ClearEvents();
			if (_packageLabelReports != null)
				_packageLabelReports.ClearEvents();
			if (_assignmentListReports != null)
				_assignmentListReports.ClearEvents();
			if (_stateWindowSettings != null)
				_stateWindowSettings.ClearEvents();

			if (_offices != null)
				_offices.ClearEvents();

			if (_vehicles != null)
				_vehicles.ClearEvents();
			if (_employees != null)
				_employees.ClearEvents();

			// These three are both unhooked and released, unlike the members above, which keep
			// their references.
			if (_freeTextMessages != null)
			{
				_freeTextMessages.ClearEvents();
				_freeTextMessages = null;
			}

			if (_freeTextMessagesHistory != null)
			{
				_freeTextMessagesHistory.ClearEvents();
				_freeTextMessagesHistory = null;
			}

			if (_shipmentChanges != null)
			{
				_shipmentChanges.ClearEvents();
				_shipmentChanges = null;
			}

			// Clear panes view model events
			foreach (var pane in Panes)
			{
				foreach (var window in pane.Windows)
					window.ClearEvents();
			}
			Panes = null;

			_internetOrderChecker.Orders.CollectionChanged -= this.Orders_CollectionChanged;
		}

		// Dragging shipment from datagrid and drop on a vehicle
		public virtual void VehicleDrop(List<ShipmentRowViewModel> shipments, VehicleViewModel vhc)
		{
		}

		/// <summary>
		/// Returns a completed task, so a caller that awaits it carries on at once.
		/// </summary>
		public virtual Task AddShipmentsToVehicle(List<ShipmentViewModel> shipmentList, VehicleViewModel vhc)
		{
			return Task.CompletedTask;
		}

		// Dragging shipment from list and drop on an employee
		public virtual void EmployeeDrop(List<ShipmentRowViewModel> shipments, EmployeeViewModel emp)
		{
		}

		public virtual Task AddShipmentsToEmployee(List<ShipmentViewModel> shipmentList, EmployeeViewModel emp)
		{
			return Task.CompletedTask;
		}

		/// <summary>
		/// When the value changes, all five flag properties are notified so that bound radio
		/// buttons update together. _shipmentMessage is reset to null so the next ShipmentMessage
		/// read rebuilds the text for the new type.
		/// </summary>
		public MessageDisplayTypes MessageDisplayType
		{
			get { return _messageDisplayType; }
			set
			{
				if (_messageDisplayType != value)
				{
					_messageDisplayType = value;
					OnPropertyChanged("MessageDisplayType");
					OnPropertyChanged("MessageSummary");
					OnPropertyChanged("MessageInternal");
					OnPropertyChanged("MessageExternal");
					OnPropertyChanged("MessageSenderInstruction");
					OnPropertyChanged("MessageExtra");
					_shipmentMessage = null;
					OnPropertyChanged("ShipmentMessage");
					OnPropertyChanged("CanEditShipmentMessage");
				}
			}
		}

		/// <summary>
		/// Setting false is ignored and only true switches the type. Unchecking one radio button
		/// therefore never leaves the view without a type.
		/// </summary>
		public bool MessageSummary
		{
			get { return _messageDisplayType == MessageDisplayTypes.Summary; }
			set
			{
				if (value == true)
					MessageDisplayType = MessageDisplayTypes.Summary;
			}
		}

		public bool MessageInternal
		{
			get { return _messageDisplayType == MessageDisplayTypes.Internal; }
			set
			{
				if (value == true)
					MessageDisplayType = MessageDisplayTypes.Internal;
			}
		}

		public bool MessageExternal
		{
			get { return _messageDisplayType == MessageDisplayTypes.External; }
			set
			{
				if (value == true)
					MessageDisplayType = MessageDisplayTypes.External;
			}
		}

		public bool MessageSenderInstruction
		{
			get { return _messageDisplayType == MessageDisplayTypes.SenderInstruction; }
			set
			{
				if (value == true)
					MessageDisplayType = MessageDisplayTypes.SenderInstruction;
			}
		}

		public bool MessageExtra
		{
			get { return _messageDisplayType == MessageDisplayTypes.Extra; }
			set
			{
				if (value == true)
					MessageDisplayType = MessageDisplayTypes.Extra;
			}
		}

		public bool ShipmentMessageChanged
		{
			get { return _shipmentMessageChanged; }
			set
			{
				if (_shipmentMessageChanged != value)
				{
					_shipmentMessageChanged = value;
					OnPropertyChanged("ShipmentMessageChanged");
				}
			}
		}

		/// <summary>
		/// Null in the cache means the text must be rebuilt; any other value is returned as it is.
		/// Summary joins each non-blank delivery and customer text as a bulleted line. For example,
		/// DEL_Text "Call first" and CUS_DriverInfo "Gate 4", with the other fields blank, give "*
		/// Call first\n* Gate 4\n". The other types return the raw field, so a null field leaves
		/// the cache null and it is rebuilt on the next read.
		/// </summary>
		public string ShipmentMessage
		{
			get
			{
				if (_shipmentMessage == null)
				{
					if (SelectedShipment == null)
						_shipmentMessage = "";
					else
					{
						switch (_messageDisplayType)
						{
							case MessageDisplayTypes.Summary:
								string messageSummary = "";
								if (!String.IsNullOrWhiteSpace(SelectedShipment.Shipment.Delivery.DEL_Text))
									messageSummary += "* " + SelectedShipment.Shipment.Delivery.DEL_Text + "\n";
								if (!String.IsNullOrWhiteSpace(SelectedShipment.Shipment.Delivery.DEL_ExternalMessage))
									messageSummary += "* " + SelectedShipment.Shipment.Delivery.DEL_ExternalMessage + "\n";
								if (!String.IsNullOrWhiteSpace(SelectedShipment.Shipment.Delivery.DEL_SenderInstruction))
									messageSummary += "* " + SelectedShipment.Shipment.Delivery.DEL_SenderInstruction + "\n";
								if (!String.IsNullOrWhiteSpace(SelectedShipment.Shipment.Delivery.DEL_ExtraText))
									messageSummary += "* " + SelectedShipment.Shipment.Delivery.DEL_ExtraText + "\n";
								if (!String.IsNullOrWhiteSpace(SelectedShipment.Shipment.Delivery.Customer.CUS_DispatchInfo))
									messageSummary += "* " + SelectedShipment.Shipment.Delivery.Customer.CUS_DispatchInfo + "\n";
								if (!String.IsNullOrWhiteSpace(SelectedShipment.Shipment.Delivery.Customer.CUS_DriverInfo))
									messageSummary += "* " + SelectedShipment.Shipment.Delivery.Customer.CUS_DriverInfo + "\n";
								_shipmentMessage = messageSummary;
								break;
							case MessageDisplayTypes.Internal:
								_shipmentMessage = SelectedShipment.Shipment.Delivery.DEL_Text;
								break;
							case MessageDisplayTypes.External:
								_shipmentMessage = SelectedShipment.Shipment.Delivery.DEL_ExternalMessage;
								break;
							case MessageDisplayTypes.SenderInstruction:
								_shipmentMessage = SelectedShipment.Shipment.Delivery.DEL_SenderInstruction;
								break;
							case MessageDisplayTypes.Extra:
								_shipmentMessage = SelectedShipment.Shipment.Delivery.DEL_ExtraText;
								break;
							default:
								_shipmentMessage = "";
								break;
						}
					}
					// A rebuilt text counts as unedited; the field is set directly, so no
					// ShipmentMessageChanged notification is raised.
					_shipmentMessageChanged = false;
				}
				return _shipmentMessage;
			}
			// A user edit replaces the cached text, which then stays until MessageDisplayType
			// changes. The edit raises ShipmentMessageChanged.
			set
			{
				if (_shipmentMessage != value)
				{
					_shipmentMessage = value;
					OnPropertyChanged("ShipmentMessage");
					ShipmentMessageChanged = true;
				}
			}
		}

		/// <summary>
		/// The command is created once on first read. CanEnableSuggestions always returns true, so
		/// the command is always enabled.
		/// </summary>
		public ICommand EnableSuggestionsCommand
		{
			get
			{
				if (_enableSuggestionsCommand == null)
				{
					_enableSuggestionsCommand = new RelayCommand(
						param => this.EnableSuggestions(),
						param => CanEnableSuggestions
					);
				}
				return _enableSuggestionsCommand;
			}
		}

		private void EnableSuggestions()
		{
			ShowSuggestions = true;
		}

		public static bool CanEnableSuggestions
		{
			get
			{
				return true;
			}
		}

		public ResourceList Containers
		{
			get
			{
				return _containers;
			}
		}

		public ResourceList Routes
		{
			get
			{
				return _routes;
			}
		}

		/// <summary>
		/// The unassigned list is rebuilt for the new source before the change is announced.
		/// Bindings reacting to the notification therefore already see the new rows.
		/// </summary>
		public DataSource UnassignedDataSource
		{
			get
			{
				return _unassignedDataSource;
			}
			set
			{
				if (_unassignedDataSource != value)
				{
					_unassignedDataSource = value;

					RefreshUnassignedShipments();

					OnPropertyChanged("UnassignedDataSource");
				}
			}
		}

		/// <summary>
		/// Updates are suspended while the list is emptied and refilled, then resumed. Shipment
		/// times are recalculated afterwards, over the final list.
		/// </summary>
		private void RefreshUnassignedShipments()
		{
			_unassignedShipments.SuspendShipmentUpdates = true;
			_unassignedShipments.Clear();
			_unassignedShipments.ClearLookup();
			foreach (ShipmentViewModel shipment in ShipmentsClone)
			{
				AddShipmentToUnassignedList(shipment);
			}
			_unassignedShipments.SuspendShipmentUpdates = false;
			CalculateShipmentTimes();
		}

		/// <summary>
		/// Does nothing unless the office uses scheduled planning and ScheduleData exists.
		/// </summary>
		private void CalculateShipmentTimes()
		{
			if (!OFF_UseScheduledPlanning)
				return;

			if (this.ScheduleData != null)
			{
				this.ScheduleData.CalculateShipmentTimes();
			}
		}

		/// <summary>
		/// Same guards as the overload above, applied to a single shipment; sendUpdateNotification
		/// is passed on unchanged.
		/// </summary>
		private void CalculateShipmentTimes(ShipmentViewModel shipment, Boolean sendUpdateNotification)
		{
			if (!OFF_UseScheduledPlanning)
				return;
			if (this.ScheduleData != null)
			{
				this.ScheduleData.CalculateShipmentTimes(shipment, sendUpdateNotification);
			}
		}

		/// <summary>
		/// Builds a new flat list of every pane's windows on each read.
		/// </summary>
		internal List<DispatchWindowViewModel> WindowsViewModels
		{
			get
			{
				List<DispatchWindowViewModel> allDispatchWindows = new List<DispatchWindowViewModel>();
				if (Panes != null)
				{
					foreach (var pane in Panes)
					{
						allDispatchWindows.AddRange(pane.Windows);
					}
				}
				return allDispatchWindows;
			}
		}

		public Dictionary<Tuple<int, int>, int> StatusDestinationRows
		{
			get
			{
				return _statusDestinationRows;
			}
		}

		/// <summary>
		/// Each call gets a new calculator from the factory, bound to this view model and the
		/// current _filter.
		/// </summary>
		public List<ResourceSuggestion> SuggestResources(ShipmentViewModel shi)
		{
			var calculator = _suggestionCalculatorFactory.Create(this);
			return calculator.SuggestResources(shi, _filter);
		}

		public List<ShipmentSuggestion> SuggestShipments(ResourceBaseViewModel resource)
		{
			return SuggestShipments(resource.ShipmentsClone);
		}

		public List<ShipmentSuggestion> SuggestShipments(List<ShipmentViewModel> shipments)
		{
			var calculator = _suggestionCalculatorFactory.Create(this);
			return calculator.SuggestShipments(shipments, _filter);
		}

		public BackgroundTaskWorker BackgroundTaskWorker
		{
			get { return _backgroundTaskWorker; }
		}

		/// <summary>
		/// IsBackground keeps the thread from holding the process open. The event starts
		/// unsignalled, so the first pass runs after the one-minute wait unless the event is set
		/// first.
		/// </summary>
		public void StartVerifyData()
		{
			_dataVerifierThread = new Thread(VerifyDataWorker) { Name = "VerifyDataWorker", IsBackground = true };
			_dataVerifierStopped = false;
			_dataVerifierReset = new AutoResetEvent(false);
			_dataVerifierThread.Start();
		}

		/// <summary>
		/// The stop flag is set before the event is signalled so that the woken worker sees it.
		/// Join waits at most 50 ms, so the thread may still be finishing when the fields are
		/// cleared.
		/// </summary>
		public void StopVerifyData()
		{
			if (_dataVerifierThread == null)
				return;
			_dataVerifierStopped = true;
			_dataVerifierReset.Set();
			_dataVerifierThread.Join(50);
			_dataVerifierThread = null;
			_dataVerifierReset = null;
		}

		public bool ThreadedTaskInProgress
		{
			get { return VerifyDataInProgress; }
		}

		/// <summary>
		/// ThreadedTaskInProgress mirrors this value, so both names are notified on each change.
		/// </summary>
		public bool VerifyDataInProgress
		{
			get { return _verifyDataInProgress; }
			set
			{
				if (_verifyDataInProgress != value)
				{
					_verifyDataInProgress = value;
					OnPropertyChanged("VerifyDataInProgress", true);
					OnPropertyChanged("ThreadedTaskInProgress", true);
				}
			}
		}

		/// <summary>
		/// Read afresh on each access from the office's routing attributes in the cache.
		/// </summary>
		public bool VisualVerifyDataInProgress
		{
			get { return _cache.RoutingAttributesCache.ContainsOfficeAttribute(this.OFF_Id, "Dispatch.VisualizeVerifyData"); }
		}

		/// <summary>
		/// Each loop waits for a signal or a timeout and then checks the stop flag again, so a
		/// wake-up from StopVerifyData exits without running a pass. A pass is skipped while the
		/// in-progress flag is still set. Any exception other than ThreadAbortException is logged
		/// and ends the loop. The finally block clears the in-progress flag on every exit.
		/// </summary>
		private void VerifyDataWorker()
		{
			try
			{
				while (!_dataVerifierStopped)
				{
					_dataVerifierReset.WaitOne(60000, true); // Interval for verifying data, set to +1 minute if no signal is received
					if (!_dataVerifierStopped && !VerifyDataInProgress)
					{
						// The update steps run in a fixed order. Invalid log data is loaded only
						// when the dispatch setting asks for it.
						VerifyDataInProgress = true;
						UpdateMinuteValuesForShipments();
						this.VerifyShipmentsFilterTime();
						UpdateDelayColors();
						UpdateMissingPackages();
						if (DispatchSetting is not null && DispatchSetting.SWG_ShowInvalidLogData)
						{
							LoadInvalidLogData(OFF_Id);
						}

						// The flag is cleared before the ferry and ETA refreshes, so those two
						// steps run outside the in-progress window.
						VerifyDataInProgress = false;
						this.FerriesViewModel?.UpdateFerryDeparturesFromCache();
						this.ETAOverviewViewModel?.RefreshResourceList();
					}
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				_cyritiaLogger.LogError(ex, "");
			}
			finally
			{
				VerifyDataInProgress = false;
			}
		}

		#region ServerCommands

		/// <summary>
		/// The summary update is queued by name on the background worker instead of running on the
		/// caller's thread.
		/// </summary>
		public void UpdateSummaries()
		{
			BackgroundTaskWorker.Enqueue("UpdateSummaries", LocalUpdateSummaries, 1000, 10000);
		}

		#endregion ServerCommands
	}
}
