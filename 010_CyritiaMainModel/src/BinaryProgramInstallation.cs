/*
 * Describes one installation of a program on a named computer: path, creation date, active flag,
 * default office and type ids, and the hosts and ports of a file retriever, message server and
 * proxy. It can be built empty or straight from a row. Load reads the optional columns through the
 * Contains checks below, so rows that lack them still load.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model;

public class BinaryProgramInstallation : ModelBase
{
	public int BPI_Id { get; set; }
	public int BPI_BDP_Id { get; set; }
	public string BPI_ComputerName { get; set; }
	public string BPI_Path { get; set; }
	public DateTime? BPI_CreateDate { get; set; }
	/// <summary>
	/// Stored in the inherited IsActive, so the two names never disagree.
	/// </summary>
	public bool BPI_Active
	{
		get => IsActive;
		set => IsActive = value;
	}
	public int BPI_OFF_Id_Default { get; set; }
	public int BPI_DTT_Id_Default { get; set; }
	public string BPI_FileRetriever { get; set; } = "";
	public string BPI_FileRetrieverPort { get; set; } = "";
	public string BPI_MessageServer { get; set; } = "";
	public string BPI_MessageServerPort { get; set; } = "";
	public string BPI_MessageProxy { get; set; } = "";
	/// <summary>
	/// Null only on an instance made by the parameterless constructor; Load always sets it to true
	/// or false.
	/// </summary>
	public bool? BPI_ConnectionPool { get; set; }

	public BinaryProgramInstallation()
	{
		BPI_ComputerName = "";
		BPI_Path = "";
	}

	public BinaryProgramInstallation(DataRow dr)
	{
		Load(dr);
	}

	public void Load(DataRow dr)
	{
		BPI_Id = (int)dr["BPI_Id"];
		BPI_BDP_Id = (int)dr["BPI_BDP_Id"];
		BPI_ComputerName = (string)dr["BPI_ComputerName"];
		BPI_Path = (string)dr["BPI_Path"];
		BPI_CreateDate = Utility.Util.CheckForNullableDate(dr["BPI_CreateDate"]);
		BPI_Active = (bool)dr["BPI_Active"];
		BPI_OFF_Id_Default = GetIntValue(dr, "BPI_OFF_Id_Default");
		BPI_DTT_Id_Default = GetIntValue(dr, "BPI_DTT_Id_Default");
		BPI_FileRetriever = GetStringValue(dr, "BPI_FileRetriever");
		BPI_FileRetrieverPort = GetStringValue(dr, "BPI_FileRetrieverPort");
		BPI_MessageServer = GetStringValue(dr, "BPI_MessageServer");
		BPI_MessageServerPort = GetStringValue(dr, "BPI_MessageServerPort");
		BPI_MessageProxy = GetStringValue(dr, "BPI_MessageProxy");
		BPI_ConnectionPool = GetBoolValue(dr, "BPI_ConnectionPool");
	}

	/// <summary>
	/// Each of the three helpers checks the row's table for the column first and returns 0, an
	/// empty string or false when it is absent. This lets the same Load serve queries that select
	/// fewer columns. The &amp;&amp; in GetBoolValue short-circuits, so the indexer is never
	/// touched for a missing column.
	/// </summary>
	private static int GetIntValue(DataRow dr, string key)
	{
		return dr.Table.Columns.Contains(key) ? Utility.Util.CheckForNullInteger(dr[key]) : 0;
	}

	private static string GetStringValue(DataRow dr, string key)
	{
		return dr.Table.Columns.Contains(key) ? Utility.Util.CheckForNullString(dr[key]) : "";
	}

	private static bool GetBoolValue(DataRow dr, string key)
	{
		return dr.Table.Columns.Contains(key) && Utility.Util.CheckForNullBool(dr[key]);
	}
}
