/*
 * Holds one printing place: its hub, printer names for labels, freight bills, sort labels and
 * assignment lists, and optional report ids for three documents. Rows come from
 * GetTerminalPrintingPlaces(office, hub, id). GetAll passes 0 for both hub and id. The parentKey
 * overload passes a hub and id 0. GetSingle passes hub 0 and an id. Load maps each column to a
 * property of the same name, and each setter raises OnPropertyChanged only when the value changes.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class TerminalPrintingPlace : SelectableItem
{
	#region Members
	#region Properties - Database driven
	public int TPP_Id
	{
		get
		{
			return Id;
		}
		private set
		{
			if (Id != value)
			{
				Id = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// The hub id is stored in the base ParentId, which is what ties a printing place to its hub.
	/// </summary>
	public int TPP_HUB_Id
	{
		get
		{
			return ParentId;
		}
		private set
		{
			if (ParentId != value)
			{
				ParentId = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TPP_Name
	{
		get
		{
			return Name;
		}
		private set
		{
			if (Name != value)
			{
				Name = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TPP_LabelPrinter
	{
		get
		{
			return _TPP_LabelPrinter;
		}
		private set
		{
			if (_TPP_LabelPrinter != value)
			{
				_TPP_LabelPrinter = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TPP_FreightBillPrinter
	{
		get
		{
			return _TPP_FreightBillPrinter;
		}
		private set
		{
			if (_TPP_FreightBillPrinter != value)
			{
				_TPP_FreightBillPrinter = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TPP_SortLabelPrinter
	{
		get
		{
			return _TPP_SortLabelPrinter;
		}
		private set
		{
			if (_TPP_SortLabelPrinter != value)
			{
				_TPP_SortLabelPrinter = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TPP_AssignmentListPrinter
	{
		get
		{
			return _TPP_AssignmentListPrinter;
		}
		private set
		{
			if (_TPP_AssignmentListPrinter != value)
			{
				_TPP_AssignmentListPrinter = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// The three report ids are nullable, unlike the other ids, so a place may lack a configured
	/// report.
	/// </summary>
	public int? TPP_REP_Id_FreightBill
	{
		get
		{
			return _TPP_REP_Id_FreightBill;
		}
		private set
		{
			if (_TPP_REP_Id_FreightBill != value)
			{
				_TPP_REP_Id_FreightBill = value;
				OnPropertyChanged();
			}
		}
	}

	public int? TPP_REP_Id_PackageLabel
	{
		get
		{
			return _TPP_REP_Id_PackageLabel;
		}
		private set
		{
			if (_TPP_REP_Id_PackageLabel != value)
			{
				_TPP_REP_Id_PackageLabel = value;
				OnPropertyChanged();
			}
		}
	}

	public int? TPP_REP_Id_SortLabel
	{
		get
		{
			return _TPP_REP_Id_SortLabel;
		}
		private set
		{
			if (_TPP_REP_Id_SortLabel != value)
			{
				_TPP_REP_Id_SortLabel = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// Uses its own backing field instead of the base Active member, unlike the other items here.
	/// </summary>
	public bool TPP_Active
	{
		get
		{
			return _TPP_Active;
		}
		private set
		{
			if (_TPP_Active != value)
			{
				_TPP_Active = value;
				OnPropertyChanged();
			}
		}
	}
	#endregion Properties - Database driven
	#endregion Members

	/// <summary>
	/// Printer-name columns are cast to string directly, so a DBNull there throws
	/// InvalidCastException. The report ids go through Util.CheckForNullableInteger instead, to fit
	/// their int? properties.
	/// </summary>
	public override void Load(DataRow dr)
	{
		OFF_Id = (int)dr[nameof(OFF_Id)];
		TPP_Id = (int)dr[nameof(TPP_Id)];
		TPP_HUB_Id = (int)dr[nameof(TPP_HUB_Id)];
		TPP_Name = (string)dr[nameof(TPP_Name)];
		TPP_LabelPrinter = (string)dr[nameof(TPP_LabelPrinter)];
		TPP_FreightBillPrinter = (string)dr[nameof(TPP_FreightBillPrinter)];
		TPP_SortLabelPrinter = (string)dr[nameof(TPP_SortLabelPrinter)];
		TPP_AssignmentListPrinter = (string)dr[nameof(TPP_AssignmentListPrinter)];
		TPP_REP_Id_FreightBill = Util.CheckForNullableInteger(dr[nameof(TPP_REP_Id_FreightBill)]);
		TPP_REP_Id_PackageLabel = Util.CheckForNullableInteger(dr[nameof(TPP_REP_Id_PackageLabel)]);
		TPP_REP_Id_SortLabel = Util.CheckForNullableInteger(dr[nameof(TPP_REP_Id_SortLabel)]);
		TPP_Active = (bool)dr[nameof(TPP_Active)];
	}

	public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
	{
		return cacheDataSource.GetTerminalPrintingPlaces(OFF_Id, 0, 0);
	}

	public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
	{
		return cacheDataSource.GetTerminalPrintingPlaces(OFF_Id, 0, id);
	}

	/// <summary>
	/// parentKey arrives as a string and is converted with Util.IntegerOrZero before it is used as
	/// the hub filter; id stays 0.
	/// </summary>
	public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
	{
		var hubId = Util.IntegerOrZero(parentKey);

		return cacheDataSource.GetTerminalPrintingPlaces(OFF_Id, hubId, 0);
	}

	#region Backing fields
	private string? _TPP_LabelPrinter;
	private string? _TPP_FreightBillPrinter;
	private string? _TPP_SortLabelPrinter;
	private string? _TPP_AssignmentListPrinter;
	private int? _TPP_REP_Id_FreightBill;
	private int? _TPP_REP_Id_PackageLabel;
	private int? _TPP_REP_Id_SortLabel;
	private bool _TPP_Active;
	#endregion Backing fields
}
