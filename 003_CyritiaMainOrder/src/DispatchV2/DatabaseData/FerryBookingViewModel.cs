/*
 * Presents one ferry booking as a bindable view model. It holds the booking's shipments in a keyed
 * collection and its assigned employees and vehicles in a resource list, and it derives departure
 * and arrival times, a status colour and summary strings from the record plus the linked
 * FerryDeparture. Adding or removing a shipment recomputes the shared Summary and announces every
 * value derived from it. Record-backed setters mark DataChanged only on a real change. A status
 * changed through FBO_FBT_Id_Wrapper is also saved at once through the ferry action.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.DispatchV2.Action;
using Lock = System.Threading.Lock;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class FerryBookingViewModel : SyncChangesViewModel
{
	protected readonly IObservableCollectionWithDictionaryExFactory _observableCollectionWithDictionaryExFactory;
	protected readonly IShipmentValueSummaryFactory _shipmentValueSummaryFactory;
	protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
	protected readonly ICyritiaLogger _cyritiaLogger;
	protected readonly IFerryAction _ferryAction;
	private readonly FerryBooking _model;
	private bool _showBusyIndicator;
	/// <summary>
	/// The collection is keyed as well as ordered; ContainsShipment looks shipments up by the key
	/// Util.GetKeyFromId builds from the office and shipment ids.
	/// </summary>
	private readonly ObservableCollectionWithDictionaryEx<ShipmentViewModel> _shipments;
	private ShipmentViewModel _selectedShipment;
	private ObservableCollectionEx<FerryBookingResourceViewModel> _bookingResources;
	private FerryBookingResourceViewModel _selectedResource;
	private bool _delete;

	public FerryBooking Model
	{
		get
		{
			return _model;
		}
	}

	public bool ShowBusyIndicator
	{
		get
		{
			return _showBusyIndicator;
		}

		set
		{
			if (_showBusyIndicator != value)
			{
				_showBusyIndicator = value;
				OnPropertyChanged(nameof(ShowBusyIndicator));
			}
		}
	}

	/// <summary>
	/// BookingResources, Summary and the shipment collection are created before the blanket
	/// notification, so bindings never see them null. DataChanged is cleared last, so a freshly
	/// built view model starts unmarked whatever the earlier steps did.
	/// </summary>
	public FerryBookingViewModel(
		IObservableCollectionWithDictionaryExFactory observableCollectionWithDictionaryExFactory,
		IShipmentValueSummaryFactory shipmentValueSummaryFactory,
		IObservableCollectionExFactory observableCollectionExFactory,
		ICyritiaLogger cyritiaLogger,
		IFerryAction ferryAction,
		FerryBooking model)
	{
		_observableCollectionWithDictionaryExFactory = observableCollectionWithDictionaryExFactory;
		_shipmentValueSummaryFactory = shipmentValueSummaryFactory;
		_observableCollectionExFactory = observableCollectionExFactory;
		_cyritiaLogger = cyritiaLogger;
		_ferryAction = ferryAction;
		_model = model;
		BookingResources = _observableCollectionExFactory.Create<FerryBookingResourceViewModel>();
		Summary = _shipmentValueSummaryFactory.Create(_model.OFF_Id);
		_shipments = _observableCollectionWithDictionaryExFactory.Create<ShipmentViewModel>();
		OnPropertyChanged(string.Empty);
		DataChanged = false;
		ShowBusyIndicator = false;
	}

	/// <summary>
	/// This must be assigned before DepartureDateTime, ArrivalDate, ArrivalDateTime, the formatted
	/// times or Name are read, because each of them dereferences it.
	/// </summary>
	public FerryDepartureViewModel FerryDeparture { get; set; }

	public bool ContainsShipment(int OFF_Id, int SHI_Id)
	{
		string key = Util.GetKeyFromId(OFF_Id, SHI_Id);
		return Shipments.ContainsKey(key);
	}

	public bool ContainsVehicle(int VHC_Id)
	{
		return
			BookingResources
			.Any(r => r.FBR_VHC_Id == VHC_Id);
	}

	/// <summary>
	/// If several resources carry this vehicle, the first one in list order decides the answer. If
	/// none carries it, the result is false rather than "excluded".
	/// </summary>
	public bool IsVehicleIncluded(int VHC_Id)
	{
		if (ContainsVehicle(VHC_Id))
		{
			var fbr = BookingResources.First(fbr => fbr.FBR_VHC_Id == VHC_Id);
			return fbr.FBR_IncludeOrExclude;
		}

		return false;
	}

	public bool IsEmployeeIncluded(int EMP_Id)
	{
		if (ContainsEmployee(EMP_Id))
		{
			var fbr = BookingResources.First(fbr => fbr.FBR_EMP_Id == EMP_Id);
			return fbr.FBR_IncludeOrExclude;
		}

		return false;
	}

	public bool ContainsEmployee(int EMP_Id)
	{
		return
			BookingResources
			.Any(r => r.FBR_EMP_Id == EMP_Id);
	}

	/// <summary>
	/// Null and already-present shipments are ignored. Otherwise the shipment gets a back-reference
	/// to this booking, Summary is recomputed over all shipments, and each derived summary property
	/// is announced so bindings refresh.
	/// </summary>
	public void AddShipment(ShipmentViewModel shipment)
	{
		if (shipment == null)
		{
			return;
		}

		if (Shipments.Contains(shipment))
		{
			return;
		}

		shipment.FerryBooking = this;
		Shipments.Add(shipment, false);
		OnPropertyChanged(nameof(Shipments));
		Summary.Summarize(Shipments);
		OnPropertyChanged(nameof(DEL_IdsSummary));
		OnPropertyChanged(nameof(DEL_Id_ConsignmentsSummary));
		OnPropertyChanged(nameof(OptionsSummary));
		OnPropertyChanged(nameof(SumWeight));
		OnPropertyChanged(nameof(SumVolume));
		OnPropertyChanged(nameof(SumLoadMeter));
		OnPropertyChanged(nameof(SumPackages));
	}

	/// <summary>
	/// This mirrors AddShipment, but it leaves the removed shipment's FerryBooking reference as it
	/// was.
	/// </summary>
	public void DeleteShipment(ShipmentViewModel shipment)
	{
		if (shipment == null)
		{
			return;
		}

		if (!Shipments.Contains(shipment))
		{
			return;
		}

		Shipments.Remove(shipment);
		OnPropertyChanged(nameof(Shipments));
		Summary.Summarize(Shipments);
		OnPropertyChanged(nameof(DEL_IdsSummary));
		OnPropertyChanged(nameof(DEL_Id_ConsignmentsSummary));
		OnPropertyChanged(nameof(OptionsSummary));
		OnPropertyChanged(nameof(SumWeight));
		OnPropertyChanged(nameof(SumVolume));
		OnPropertyChanged(nameof(SumLoadMeter));
		OnPropertyChanged(nameof(SumPackages));
	}

	public ObservableCollectionWithDictionaryEx<ShipmentViewModel> Shipments
	{
		get
		{
			return _shipments;
		}
	}

	/// <summary>
	/// Unlike SelectedResource, a new shipment selection also sets DataChanged.
	/// </summary>
	public ShipmentViewModel SelectedShipment
	{
		get { return _selectedShipment; }
		set
		{
			if (_selectedShipment != value)
			{
				_selectedShipment = value;
				OnPropertyChanged(nameof(SelectedShipment));
				DataChanged = true;
			}
		}
	}

	public ObservableCollectionEx<FerryBookingResourceViewModel> BookingResources
	{
		get { return _bookingResources; }
		set
		{
			if (_bookingResources != value)
			{
				_bookingResources = value;
				OnPropertyChanged(nameof(BookingResources));
			}
		}
	}

	public FerryBookingResourceViewModel SelectedResource
	{
		get { return _selectedResource; }
		set
		{
			if (_selectedResource != value)
			{
				_selectedResource = value;
				OnPropertyChanged(nameof(SelectedResource));
			}
		}
	}

	/// <summary>
	/// The lock only serialises AddBookingResource calls against one another. The Reset methods and
	/// the Contains checks do not take it.
	/// </summary>
	private readonly Lock _bookingLock = new();
	/// <summary>
	/// Returns false only for a null argument. A resource is skipped, still returning true, when a
	/// resource with the same positive vehicle id, the same positive employee id or the same FBR_Id
	/// is already listed. For example, with FBR_VHC_Id 0 and FBR_EMP_Id 5, the vehicle check is
	/// skipped, and if any entry already has employee 5 nothing is added.
	/// </summary>
	public bool AddBookingResource(FerryBookingResourceViewModel vm)
	{
		lock (_bookingLock)
		{
			if (vm == null)
			{
				return false;
			}

			if (vm.FBR_VHC_Id > 0 && ContainsVehicle(vm.FBR_VHC_Id))
			{
				return true;
			}

			if (vm.FBR_EMP_Id > 0 && ContainsEmployee(vm.FBR_EMP_Id))
			{
				return true;
			}

			if (BookingResources.Any(fbr => fbr.FBR_Id == vm.FBR_Id))
			{
				return true;
			}
			BookingResources.Add(vm, false);
			// Empty-name notifications refresh every binding on both the new resource and this
			// booking.
			vm.OnPropertyChanged("");
			OnPropertyChanged("");
			return true;
		}
	}

	/// <summary>
	/// Removes every resource for the vehicle; ids of zero or below are ignored. The matches are
	/// copied with ToList first so the collection is not changed while it is being enumerated.
	/// </summary>
	public void ResetBookingResourceVehicle(int VHC_Id)
	{
		if (VHC_Id <= 0)
		{
			return;
		}

		IEnumerable<FerryBookingResourceViewModel> oldResources =
			BookingResources
			.Where(fbr => fbr.FBR_VHC_Id == VHC_Id)
			.ToList();

		foreach (var fbr in oldResources)
		{
			BookingResources.Remove(fbr);
		}

		OnPropertyChanged(nameof(BookingResources));
	}

	public void ResetBookingResourceEmployee(int EMP_Id)
	{
		if (EMP_Id <= 0)
		{
			return;
		}

		IEnumerable<FerryBookingResourceViewModel> oldResources =
			BookingResources
			.Where(fbr => fbr.FBR_EMP_Id == EMP_Id)
			.ToList();

		foreach (var fbr in oldResources)
		{
			BookingResources.Remove(fbr);
		}

		OnPropertyChanged(nameof(BookingResources));
	}

	/// <summary>
	/// Takes the date from FBO_DepartureDate and the time of day from the departure timetable
	/// entry. The result has an unspecified DateTimeKind.
	/// </summary>
	public System.DateTime DepartureDateTime
	{
		get
		{
			return new System.DateTime(
				FBO_DepartureDate.Year, FBO_DepartureDate.Month, FBO_DepartureDate.Day,
				FerryDeparture.FDE_DepartureTime.Hour, FerryDeparture.FDE_DepartureTime.Minute, FerryDeparture.FDE_DepartureTime.Second
			);
		}
	}

	/// <summary>
	/// The time alone is shown when the ferry arrives on the day it leaves (FDE_PlusDays 0).
	/// Otherwise both date and time are shown, and FormattedArrivalDateTime uses the same test.
	/// </summary>
	public string FormattedDepartureDateTime
	{
		get
		{
			if (ArrivalDate.Equals(FBO_DepartureDate))
			{
				return DepartureDateTime.ToShortTimeString();
			}
			return
				DepartureDateTime.ToShortDateString() + " " +
				DepartureDateTime.ToShortTimeString();
		}
	}

	public System.DateTime ArrivalDateTime
	{
		get
		{
			return new System.DateTime(
				ArrivalDate.Year, ArrivalDate.Month, ArrivalDate.Day,
				FerryDeparture.FDE_ArrivalTime.Hour, FerryDeparture.FDE_ArrivalTime.Minute, FerryDeparture.FDE_ArrivalTime.Second
			);
		}
	}

	public string FormattedArrivalDateTime
	{
		get
		{
			if (ArrivalDate.Equals(FBO_DepartureDate))
			{
				return ArrivalDateTime.ToShortTimeString();
			}
			return
				ArrivalDateTime.ToShortDateString() + " " +
				ArrivalDateTime.ToShortTimeString();
		}
	}

	public string Name
	{
		get { return FerryDeparture.Name; }
	}

	public int OFF_Id
	{
		get { return _model.OFF_Id; }
		set
		{
			if (_model.OFF_Id != value)
			{
				_model.OFF_Id = value;
				OnPropertyChanged(nameof(OFF_Id));
				DataChanged = true;
			}
		}
	}

	/// <summary>
	/// Color depends on whether FBO_Id is zero, so it is announced here as well.
	/// </summary>
	public int FBO_Id
	{
		get { return _model.FBO_Id; }
		set
		{
			if (_model.FBO_Id != value)
			{
				_model.FBO_Id = value;
				OnPropertyChanged(nameof(FBO_Id));
				OnPropertyChanged(nameof(Color));
				DataChanged = true;
			}
		}
	}

	public int FBO_FDE_Id
	{
		get { return _model.FBO_FDE_Id; }
		set
		{
			if (_model.FBO_FDE_Id != value)
			{
				_model.FBO_FDE_Id = value;
				OnPropertyChanged(nameof(FBO_FDE_Id));
				DataChanged = true;
			}
		}
	}

	public FBT_FerryBookingStatus Status
	{
		get { return (FBT_FerryBookingStatus)FBO_FBT_Id; }
	}

	/// <summary>
	/// Status, Color and the wrapper all read this value, so each is announced with it. Setting it
	/// directly does not save the status.
	/// </summary>
	public int FBO_FBT_Id
	{
		get { return _model.FBO_FBT_Id; }
		set
		{
			if (_model.FBO_FBT_Id != value)
			{
				_model.FBO_FBT_Id = value;
				OnPropertyChanged(nameof(FBO_FBT_Id));
				OnPropertyChanged(nameof(FBO_FBT_Id_Wrapper));
				OnPropertyChanged(nameof(Color));
				OnPropertyChanged(nameof(Status));
				DataChanged = true;
			}
		}
	}

	/// <summary>
	/// Binding to the wrapper instead of FBO_FBT_Id also persists the new status. UpdateData writes
	/// FBO_FBT_Id and so never triggers a save.
	/// </summary>
	public int FBO_FBT_Id_Wrapper
	{
		get
		{
			return FBO_FBT_Id;
		}

		set
		{
			if (FBO_FBT_Id != value)
			{
				FBO_FBT_Id = value;
				SaveStatus(Status);
			}
		}
	}

	/// <summary>
	/// Any exception is logged and swallowed, so the local status keeps its new value even if the
	/// save failed. The finally block always hides the busy indicator.
	/// </summary>
	private void SaveStatus(FBT_FerryBookingStatus FST_Id)
	{
		try
		{
			ShowBusyIndicator = true;
			_ferryAction.SetFerryBookingStatus(OFF_Id, FBO_Id, FST_Id);
		}
		catch (System.Exception e)
		{
			_cyritiaLogger.LogError(e, "");
		}
		finally
		{
			ShowBusyIndicator = false;
		}
	}

	/// <summary>
	/// A cost change also marks every shipment and each shipment's Delivery as changed, so every
	/// shipment must have a non-null Delivery.
	/// </summary>
	public decimal? FBO_Cost
	{
		get { return _model.FBO_Cost; }
		set
		{
			if (_model.FBO_Cost != value)
			{
				_model.FBO_Cost = value;
				OnPropertyChanged(nameof(FBO_Cost));
				DataChanged = true;
				OnPropertyChanged(nameof(DataChanged));

				foreach (var shipment in Shipments)
				{
					shipment.DataChanged = true;
					shipment.Delivery.DataChanged = true;
				}
			}
		}
	}

	public string FBO_Descr
	{
		get { return _model.FBO_Descr; }
		set
		{
			if (_model.FBO_Descr != value)
			{
				_model.FBO_Descr = value;
				OnPropertyChanged(nameof(FBO_Descr));
				DataChanged = true;
				OnPropertyChanged(nameof(DataChanged));
			}
		}
	}

	public NodaTime.LocalDate FBO_DepartureDate
	{
		get { return _model.FBO_DepartureDate; }
		set
		{
			if (_model.FBO_DepartureDate != value)
			{
				_model.FBO_DepartureDate = value;
				OnPropertyChanged(nameof(FBO_DepartureDate));
				DataChanged = true;
			}
		}
	}

	/// <summary>
	/// The departure date shifted by the timetable's day offset; for example, FDE_PlusDays 1 gives
	/// the day after departure.
	/// </summary>
	public NodaTime.LocalDate ArrivalDate
	{
		get
		{
			return
				new NodaTime.LocalDate(FBO_DepartureDate.Year, FBO_DepartureDate.Month, FBO_DepartureDate.Day)
				.PlusDays(FerryDeparture.FDE_PlusDays);
		}
	}

	public System.DateTime? FBO_LastExport
	{
		get { return _model.FBO_LastExport; }
		set
		{
			if (_model.FBO_LastExport != value)
			{
				_model.FBO_LastExport = value;
				OnPropertyChanged(nameof(FBO_LastExport));
				DataChanged = true;
			}
		}
	}

	public bool FBO_Dirty
	{
		get { return _model.FBO_Dirty; }
		set
		{
			if (_model.FBO_Dirty != value)
			{
				_model.FBO_Dirty = value;
				OnPropertyChanged(nameof(FBO_Dirty));
				DataChanged = true;
			}
		}
	}

	public bool Delete
	{
		get { return _delete; }
		set
		{
			if (_delete != value)
			{
				_delete = value;
				OnPropertyChanged(nameof(Delete));
			}
		}
	}

	/// <summary>
	/// An unsaved booking (FBO_Id 0) is light grey whatever its status. Status ids 1 to 4 each get
	/// their own colour, and any other id falls through to goldenrod.
	/// </summary>
	public Microsoft.Maui.Graphics.Color Color
	{
		get
		{
			if (FBO_Id == 0)
			{
				return Colors.LightGray;
			}
			else if (FBO_FBT_Id == 1)
			{
				return Colors.LightGreen;
			}
			else if (FBO_FBT_Id == 2)
			{
				return Colors.LightBlue;
			}
			else if (FBO_FBT_Id == 3)
			{
				return Colors.Yellow;
			}
			else if (FBO_FBT_Id == 4)
			{
				return Colors.MistyRose;
			}
			return Colors.Goldenrod;
		}
	}

	/// <summary>
	/// Summary is recomputed only in AddShipment and DeleteShipment; the Sum properties just read
	/// its cached formatted values.
	/// </summary>
	public ShipmentValueSummary Summary { get; set; }

	public string SumWeight
	{
		get
		{
			return Summary.FormattedWeight;
		}
	}

	public string SumVolume
	{
		get
		{
			return Summary.FormattedVolume;
		}
	}

	public string SumLoadMeter
	{
		get
		{
			return Summary.FormattedLoadMeter;
		}
	}

	public string SumPackages
	{
		get
		{
			return Summary.FormattedPackages;
		}
	}

	/// <summary>
	/// Non-blank delivery option summaries are joined with commas and duplicates are kept, whereas
	/// the two DEL_Id summaries below de-duplicate. For example, shipments on deliveries 7, 7 and 9
	/// give "7,9".
	/// </summary>
	public string OptionsSummary
	{
		get
		{
			var list = new List<string>();
			foreach (var s in Shipments)
			{
				if (!string.IsNullOrWhiteSpace(s.Delivery.DeliveryOptionSummary))
				{
					list.Add(s.Delivery.DeliveryOptionSummary);
				}
			}
			return string.Join(",", list);
		}
	}

	public string DEL_IdsSummary
	{
		get
		{
			var list =
				Shipments.Select(s => s.SHI_DEL_Id)
				.Distinct()
				.ToList();

			return string.Join(",", list);
		}
	}

	/// <summary>
	/// Same as DEL_IdsSummary, but only shipments whose consignment type is Consignment are
	/// counted.
	/// </summary>
	public string DEL_Id_ConsignmentsSummary
	{
		get
		{
			var list =
				Shipments
				.Where(s => s.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consignment)
				.Select(s => s.SHI_DEL_Id)
				.Distinct()
				.ToList();

			return string.Join(",", list);
		}
	}

	/// <summary>
	/// Copies every field except OFF_Id and FBO_Id through the setters, so only values that differ
	/// raise notifications and mark DataChanged. A differing cost also marks every shipment, and
	/// the status is not saved.
	/// </summary>
	public void UpdateData(FerryBooking model)
	{
		FBO_FDE_Id = model.FBO_FDE_Id;
		FBO_FBT_Id = model.FBO_FBT_Id;
		FBO_Cost = model.FBO_Cost;
		FBO_Descr = model.FBO_Descr;
		FBO_DepartureDate = model.FBO_DepartureDate;
		FBO_LastExport = model.FBO_LastExport;
		FBO_Dirty = model.FBO_Dirty;
	}
}
