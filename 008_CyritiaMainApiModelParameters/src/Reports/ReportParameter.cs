/*
 * Request shapes for report register operations plus a customer text-report lookup. Most pair
 * OFF_Id with REP_Id. ReportSaveParameter instead wraps a whole Report and has no OFF_Id field.
 * The two Old-named shapes have identical fields. ReportSaveDataParameter adds subject and data
 * strings, a keep-old-version flag and a user id.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Reports
{
	public class ReportGetAllParameter
	{
		public int OFF_Id { get; set; }
        /// <summary>
        /// This list request takes ShowInactive, while the search shape below takes activeOnly;
        /// both default to false when unset.
        /// </summary>
        public bool ShowInactive { get; set; }
    }
    
	public class ReportGetOfficeImagesParameter
	{
		public int OFF_Id { get; set; }
	}

	public class ReportGetAllSingleOldParameter
	{
		public int OFF_Id { get; set; }
		public int REP_Id { get; set; }
	}

	public class ReportGetDataOldParameter
	{
		public int OFF_Id { get; set; }
		public int REP_Id { get; set; }
	}

	public class ReportSaveDataParameter
	{
		public int OFF_Id { get; set; }
		public int REP_Id { get; set; }
		/// <summary>
		/// Both strings are references and stay null unless set.
		/// </summary>
		public string REP_Subject { get; set; }
		public string REP_Data { get; set; }
		/// <summary>
		/// saveOldVersion and user_id are plain values that default to false and 0 when left unset.
		/// </summary>
		public bool saveOldVersion { get; set; }
		public int user_id { get; set; }
	}

	public class ReportGetNewParameter
	{
		public int OFF_Id { get; set; }
	}

	public class ReportSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int REP_Id { get; set; }
	}

	public class ReportSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int REP_Id { get; set; }
		public bool REP_Active { get; set; }
	}

	public class ReportCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int REP_Id { get; set; }
	}

	public class ReportDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int REP_Id { get; set; }
	}

	public class ReportChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int REP_Id { get; set; }
		/// <summary>
		/// Up is one bool, giving a single direction per request.
		/// </summary>
		public bool Up { get; set; }
	}

	public class ReportChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}

	public class ReportSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}

	public class ReportGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int REP_Id { get; set; }
	}

	public class ReportSaveParameter
	{
		/// <summary>
		/// Holds the whole Report; unlike its neighbors, this wrapper has no OFF_Id field of its
		/// own.
		/// </summary>
		public Report mod { get; set; }
	}

	public class TextReportGetReportForCustomerParameter
	{
		public int OFF_Id { get; set; }
		public int CUS_Id { get; set; }
		public int CRE_Id { get; set; }
		public int PST_Id { get; set; }
		/// <summary>
		/// MET_Id is typed as MET_MessageType rather than int, so callers must pass a value of that
		/// type.
		/// </summary>
		public MET_MessageType MET_Id { get; set; }
	}
}
