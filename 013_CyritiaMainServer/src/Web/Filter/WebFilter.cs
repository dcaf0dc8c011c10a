/*
 * Reads and stores one office's web filter settings. GetFilter sends the id fields of a
 * WebFilterSetting, each passed through NullIfZeroOrEmpty, together with the pending, current and
 * search values, to a lookup procedure and returns its DataSet. Save sends the full setting,
 * including filter, sort, paging and direction flags, to a save procedure and returns the integer
 * it yields.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Filter;
using Cyritia.Main.Model.Web.Filter;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Web.Filter
{
    public class WebFilter : IWebFilter, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Injected once; both methods and the DatabaseAccess property use it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        public WebFilter(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// The WebFilterSetting must be non-null, since its fields are read directly without a
        /// check.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet GetFilter(int OFF_Id, WebFilterSetting filterSetting)
        {
            // Only the eight id fields are wrapped by NullIfZeroOrEmpty; pending, current and
            // search go through as given. The parameter names here drop the WFS_ prefix while Save
            // keeps it, so each method has to match its own procedure's names.
            return _databaseAccess.ExecuteDataSet("k2_inet_get_filter",
                "OFF_Id", OFF_Id,
                "CUS_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_CUS_Id),
                "CRE_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_CRE_Id),
                "SUP_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_SUP_Id),
                "SRE_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_SRE_Id),
                "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_SCO_Id),
                "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_HUB_Id),
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_VHC_Id),
                "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_EMP_Id),
                "pending", filterSetting.WFS_Pending,
                "current", filterSetting.WFS_Current,
                "search", filterSetting.WFS_Search
                );
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public int Save(int OFF_Id, WebFilterSetting filterSetting)
        {
            // WFS_Id is passed raw while the related ids go through NullIfZeroOrEmpty, and the
            // scalar result is converted with Util.CheckForNullInteger. The fields from WFS_Filter
            // onward are stored here but are not sent by GetFilter.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inet_save_filter",
                "OFF_Id", OFF_Id,
                "WFS_Id", filterSetting.WFS_Id,
                "WFS_CUS_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_CUS_Id),
                "WFS_CRE_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_CRE_Id),
                "WFS_SUP_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_SUP_Id),
                "WFS_SRE_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_SRE_Id),
                "WFS_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_SCO_Id),
                "WFS_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_HUB_Id),
                "WFS_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_VHC_Id),
                "WFS_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(filterSetting.WFS_EMP_Id),
                "WFS_Pending", filterSetting.WFS_Pending,
                "WFS_Current", filterSetting.WFS_Current,
                "WFS_Search", filterSetting.WFS_Search,
                "WFS_Filter", filterSetting.WFS_Filter,
                "WFS_Sort", filterSetting.WFS_Sort,
                "WFS_Page", filterSetting.WFS_Page,
                "WFS_PageSize", filterSetting.WFS_PageSize,
                "WFS_FilterToday", filterSetting.WFS_FilterToday,
                "WFS_MultiSelect", filterSetting.WFS_MultiSelect,
                "WFS_Incoming", filterSetting.WFS_Incoming,
                "WFS_Outgoing", filterSetting.WFS_Outgoing
                ));
        }

    }
}
