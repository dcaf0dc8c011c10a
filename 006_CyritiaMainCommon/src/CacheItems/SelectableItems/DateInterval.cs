/*
 * Supplies a fixed list of nine date-range choices, labelled by terminology keys from
 * DAS_CBO_Today to DAS_CBO_All, built in memory instead of read from the cache source. GetAll
 * builds a one-table DataSet whose rows carry OFF_Id, an id from 1 to 9, a name from
 * TerminologyProvider and an active flag. Load then reads one such row into the selectable item.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class DateInterval : SelectableItem
{
	public int DateId
	{
		get { return Id; }
		private set { if (Id != value) { Id = value; OnPropertyChanged("DateId"); } }
	}

	public int DateOrder
	{
		get { return Order; }
		private set { if (Order != value) { Order = value; OnPropertyChanged("DateOrder"); } }
	}

	public string DateName
	{
		get { return Name; }
		private set { if (Name != value) { Name = value; OnPropertyChanged("DateName"); } }
	}

	public bool DateActive
	{
		get { return Active; }
		private set { if (Active != value) { Active = value; OnPropertyChanged("DateActive"); } }
	}

	public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
	{
		DataTable dt = new();
		DataSet tmpDataSet = new();

		// Columns are added without a type, so each is a string column and the int and bool values
		// below are stored as their string forms. Load reads them back through Util conversion
		// helpers rather than unboxing casts.
		dt.Columns.Add("OFF_Id");
		dt.Columns.Add("Id");
		dt.Columns.Add("Name");
		dt.Columns.Add("Active");

		dt.Rows.Add(new object[] { OFF_Id, 1, TerminologyProvider.GetTerminology("DAS_CBO_Today"), true });
		dt.Rows.Add(new object[] { OFF_Id, 2, TerminologyProvider.GetTerminology("DAS_CBO_Yesterday"), true });
		dt.Rows.Add(new object[] { OFF_Id, 3, TerminologyProvider.GetTerminology("DAS_CBO_ThisWeek"), true });
		dt.Rows.Add(new object[] { OFF_Id, 4, TerminologyProvider.GetTerminology("DAS_CBO_LastWeek"), true });
		dt.Rows.Add(new object[] { OFF_Id, 5, TerminologyProvider.GetTerminology("DAS_CBO_ThisMonth"), true });
		dt.Rows.Add(new object[] { OFF_Id, 6, TerminologyProvider.GetTerminology("DAS_CBO_LastMonth"), true });
		dt.Rows.Add(new object[] { OFF_Id, 7, TerminologyProvider.GetTerminology("DAS_CBO_ThisYear"), true });
		dt.Rows.Add(new object[] { OFF_Id, 8, TerminologyProvider.GetTerminology("DAS_CBO_LastYear"), true });
        dt.Rows.Add(new object[] { OFF_Id, 9, TerminologyProvider.GetTerminology("DAS_CBO_All"), true });
		
		tmpDataSet.Tables.Add(dt);

		return tmpDataSet;
	}

	/// <summary>
	/// Returns a DataSet with no tables for any id; cacheDataSource is not consulted.
	/// </summary>
	public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
	{
		DataSet tmpDataSet = new();

		return tmpDataSet;
	}

	public override void Load(DataRow dr)
	{
		OFF_Id = Util.CheckForNullInteger(dr["OFF_Id"]);
		DateId = Util.CheckForNullInteger(dr["Id"]);
		// DateOrder is taken from the Id column, so the display order equals the id: row 3 gets
		// order 3.
		DateOrder = Util.CheckForNullInteger(dr["Id"]);
		DateName = (string)dr["Name"];
		DateActive = Util.CheckForNullBool(dr["Active"]);
	}
}
