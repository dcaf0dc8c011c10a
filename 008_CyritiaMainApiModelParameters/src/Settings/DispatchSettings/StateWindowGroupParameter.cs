/*
 * Request shapes for state window group settings. Register-style operations are keyed by SWG_Id.
 * The column lookup is keyed by SWW_Id. The per-user width and sort-order saves are keyed by
 * SWK_Id and USR_Id. The save wrapper holds a StateWindowSettings rather than a group-named model.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.DispatchSettings;

namespace Cyritia.Main.Api.Model.Parameters.Settings.DispatchSettings
{
	public class StateWindowGroupGetNewParameter
	{
		public int OFF_Id { get; set; }
	}

	public class StateWindowGroupSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int SWG_Id { get; set; }
	}

	public class StateWindowGroupSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int SWG_Id { get; set; }
		public bool SWG_Active { get; set; }
	}
    
	public class StateWindowGroupChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		/// <summary>
		/// This change-order shape keys on SWK_Id, the same key the width and sort-order saves use,
		/// not the SWG_Id of the other group operations.
		/// </summary>
		public int SWK_Id { get; set; }
		public bool Up { get; set; }
	}

	public class StateWindowGroupChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}

	public class StateWindowGroupCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int SWG_Id { get; set; }
	}

	public class StateWindowGroupDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int SWG_Id { get; set; }
	}

	public class StateWindowGroupSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}

	public class StateWindowGroupGetStateWindowWindowColumnsParameter
	{
		public int OFF_Id { get; set; }
		public int SWW_Id { get; set; }
	}

	public class StateWindowGroupGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int SWG_Id { get; set; }
	}

	public class StateWindowGroupSaveParameter
	{
		public StateWindowSettings mod { get; set; }
	}

	public class StateWindowGroupSaveWidthParameter
	{
		public int OFF_Id { get; set; }
		public int SWK_Id { get; set; }
		/// <summary>
		/// Width is a plain int with no bounds on this class; 0 is its unset value.
		/// </summary>
		public int SWK_Width { get; set; }
		public int USR_Id { get; set; }
	}

	public class StateWindowGroupSaveSortOrderParameter
	{
		public int OFF_Id { get; set; }
		public int SWK_Id { get; set; }
		/// <summary>
		/// SCW_SortOrder and SCW_SortDescending are separate fields, so position and direction are
		/// sent independently.
		/// </summary>
		public int SCW_SortOrder { get; set; }
		public bool SCW_SortDescending { get; set; }
		public int USR_Id { get; set; }
	}
}
