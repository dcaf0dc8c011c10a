/*
 * Wraps stored procedures for geo zone records and their zip code rows, with one thin method per
 * procedure. Each method passes its arguments as name and value pairs to the DatabaseAccess
 * helpers it inherits. Every call sends OFF_Id first, so each read and write is scoped by that
 * value. The class declares no fields of its own. The return type shows which helper ran: a
 * DataSet for reads, the ExecuteNonQuery bool for most writes, or an int or bool converted from a
 * single scalar.
 */
namespace Cyritia.Main.Server.Economy.PriceLists
{
	using System.Data;
	using Cyritia.Main.Server;
	using Cyritia.Main.Utility;
	using Cyritia.Main.Model;

	public class GeoZone(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), IChildK2ServerComponent
	{
		#region IChildK2ServerComponent Members

		public int ParentId
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		/// <summary>
		/// Each value goes out under the quoted parameter name, not the C# parameter name. Renaming
		/// a C# parameter leaves the call unchanged, but editing a quoted string changes what the
		/// procedure receives.
		/// </summary>
		public bool SetName(int OFF_Id, int GZO_Id, string GZO_Name)
		{
			return ExecuteNonQuery("k2_gzo_set_name", 
									"OFF_Id", OFF_Id,
									"GZO_Id", GZO_Id, 
									"GZO_Name", GZO_Name
								);
		}

		public DataSet GetAllSingle(int OFF_Id, int GZO_Id)
		{
			return ExecuteDataSet("k2_gzo_get_all_single", 
									"OFF_Id", OFF_Id, 
									"GZO_Id", GZO_Id
									);
		}
		public DataSet GetSingle(int OFF_Id, int GZO_Id)
		{
			return ExecuteDataSet("k2_gzo_get_single", 
									"OFF_Id", OFF_Id, 
									"GZO_Id", GZO_Id
									);
		}
		public DataSet GetAllZoneDirectionCodes(int OFF_Id)
		{
			return ExecuteDataSet("k2_gzo_get_all_zone_direction_codes",
									"OFF_Id", OFF_Id
								 );
		}

		/// <summary>
		/// The procedure's scalar result is passed through Util.CheckForNullInteger to give the int
		/// returned here.
		/// </summary>
		public int SaveGeoZoneZipCode(int OFF_Id, int GZO_Id, int GZO_GZC_Id, int GZZ_COU_Id, string ZipCode, string GZZ_ZipCity)
		{
			return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_gzo_save_geo_zone_zip_code",
																			"OFF_Id", OFF_Id,
																			"GZO_Id", GZO_Id,
																			"GZO_GZC_Id", GZO_GZC_Id,
																			"GZZ_COU_Id", GZZ_COU_Id,
																			"ZipCode", ZipCode,
																			"GZZ_ZipCity", GZZ_ZipCity
																			));
		}

        /// <summary>
        /// Only GZO_ZDC_Id goes through NullIfZeroOrEmpty before it is sent. GZO_Color is already
        /// nullable and is passed as it stands. The int returned is the procedure's scalar,
        /// converted by Util.CheckForNullInteger.
        /// </summary>
        public int Save(int OFF_Id, int GZO_Id, int GZO_GZC_Id, int GZO_ZDC_Id, int? GZO_Color, string GZO_Code, string GZO_Name, string GZO_Descr)
		{
			return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_gzo_save", 
																			"OFF_Id", OFF_Id,
																			"GZO_Id", GZO_Id, 
																			"GZO_GZC_Id", GZO_GZC_Id, 
																			"GZO_ZDC_Id", NullIfZeroOrEmpty(GZO_ZDC_Id),
																			"GZO_Color", GZO_Color,
																			"GZO_Code", GZO_Code, 
																			"GZO_Name", GZO_Name,
																			"GZO_Descr", GZO_Descr));
		}

		/// <summary>
		/// Reads the value ExecuteNonQueryParameterResult returns for the parameter named UseCount,
		/// converts it with Util.CheckForNullBool and negates it. A true value there makes this
		/// method return false.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int GZO_Id)
		{
			return !Cyritia.Main.Utility.Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_gzo_check_delete",
																		"UseCount",
																		"OFF_Id", OFF_Id,
																		"GZO_Id", GZO_Id));
		}

		/// <summary>
		/// Here the outcome is the procedure's scalar converted by Util.CheckForNullBool, not the
		/// ExecuteNonQuery flag used by the other bool writers.
		/// </summary>
		public bool Delete(int OFF_Id, int GZO_Id)
		{
			return Cyritia.Main.Utility.Util.CheckForNullBool(ExecuteScalar("k2_gzo_delete", 
																		"OFF_Id", OFF_Id,
																		"GZO_Id", GZO_Id));
		}
		public bool ChangeOrderAlpha(int OFF_Id, int GZC_Id)
		{
			return ExecuteNonQuery("k2_gzo_change_order_alpha", 
									"OFF_Id", OFF_Id, 
									"GZC_Id", GZC_Id);
		}
		public bool ChangeOrder(int OFF_Id, int GZO_Id, bool Up)
		{
			return ExecuteNonQuery("k2_gzo_change_order",
									"OFF_Id", OFF_Id,
									"GZO_Id", GZO_Id,
									"Up", Up);
		}
		public bool SetActive(int OFF_Id, int GZO_Id, bool GZO_Active)
		{
			return ExecuteNonQuery("k2_gzo_set_active", 
									"OFF_Id", OFF_Id, 
									"GZO_Id", GZO_Id,
									"GZO_Active", GZO_Active);
		}
		public bool SetDefault(int OFF_Id, int GZO_Id)
		{
			return ExecuteNonQuery("k2_gzo_set_default", 
								"OFF_Id", OFF_Id, 
								"GZO_Id", GZO_Id);
		}
		/// <summary>
		/// Copies the zone given by GZO_Id to the GZC_Id_To target and returns the procedure's
		/// scalar as an int.
		/// </summary>
		public int Copy(int OFF_Id, int GZO_Id, int GZC_Id_To)
		{
			return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_gzo_copy", 
										"OFF_Id", OFF_Id, 
										"GZO_Id", GZO_Id,
										"GZC_Id_To", GZC_Id_To
										));
		}

		public DataSet GetOwnedZipcodes(int OFF_Id, int GZO_Id)
		{
			return ExecuteDataSet("k2_gzo_get_owned_zipcodes", 
									"OFF_Id", OFF_Id, 
									"GZO_Id", GZO_Id);
		}

		public DataSet GetAllZipCodes(int OFF_Id, int GZO_Id, int GZC_Id, int COU_Id, string KeyWord, string SearchMode)
		{
			return ExecuteDataSet("k2_gzo_get_all_zip_codes",
								"OFF_Id", OFF_Id,  
								"GZO_Id", GZO_Id, 
								"GZC_Id", GZC_Id,
								"COU_Id", COU_Id,
								"KeyWord", KeyWord,
								"SearchMode", SearchMode
								);
		}

		public DataSet GetAll(int OFF_Id, int GZC_Id)
		{
			return ExecuteDataSet("k2_gzo_get_all_old", 
									"OFF_Id", OFF_Id, 
									"GZC_Id", GZC_Id);
		}

		/// <summary>
		/// Takes two GZC ids, a source and a target, rather than a single zone id.
		/// </summary>
		public bool CopyRoot(int OFF_Id, int GZC_Id_From, int GZC_Id_To)
		{
			return ExecuteNonQuery("k2_gzo_copy_root", 
									"OFF_Id", OFF_Id,									
									"GZC_Id_From", GZC_Id_From,
									"GZC_Id_To", GZC_Id_To);
		}

		/// <summary>
		/// Both arguments are zone ids, one for the zone being moved and one for the target, and
		/// they are passed as given.
		/// </summary>
		public bool ChangeOrderDrag(int OFF_Id, int GZO_Id_Move, int GZO_Id_Target)
		{
			return ExecuteNonQuery("k2_gzo_change_order_drag", 
									"OFF_Id", OFF_Id, 
									"GZO_Id_Move", GZO_Id_Move,
									"GZO_Id_Target", GZO_Id_Target);
		}

		/// <summary>
		/// Removes a single zip code row by its GZZ_Id, the key these rows use, rather than by a
		/// GZO_Id.
		/// </summary>
		public bool DeleteGeoZoneZipCode(int OFF_Id, int GZZ_Id)
		{
			return ExecuteNonQuery("k2_gzo_delete_geo_zone_zip_code",
									"OFF_Id", OFF_Id, 
									"GZZ_Id", GZZ_Id);
		}

		#endregion
	}
}
