/*
 * Holds the criteria for a shipment search as a mutable set of values: a SearchModes value, pairs
 * of office id and entity id for customers, subcontractors, routes, hubs, employees, vehicles,
 * trailers, working sessions and consignments, plus free-text values such as a freight bill, a
 * customer code and a generic keyword. The properties only store and return their fields, with no
 * validation and no link between SearchMode and which other values are filled. GetDebugData
 * renders many of the fields into multi-line text.
 */
using System.Text;
using Cyritia.Main.Model;

namespace Cyritia.Main.Order.DispatchV2
{
    public class ShipmentSearch
    {
        /// <summary>
        /// Starts as SearchModes.All, because that member has the enum's zero value.
        /// </summary>
        private SearchModes mSearchMode;
        /// <summary>
        /// Every int criterion below starts at 0 until assigned, and no setter rejects 0 or
        /// negative values.
        /// </summary>
        private int mCUS_OFF_Id;
        /// <summary>
        /// Null until assigned, like the other string criteria here.
        /// </summary>
        private string mCUS_CustomerCode;
        private int mSCO_OFF_Id;
        private int mSCO_Id;
        private int _OFF_Id_Consignment;
        private int _DEL_Id_Consignment;
        private bool _SelectedConsignmentView;
        private int mROU_OFF_Id;
        private int mROU_Id;
        private int mHUB_OFF_Id;
        private int mHUB_Id;
        private int _USR_Id;
        private int _EMP_OFF_Id;
        private int _EMP_Id;
        private int _VHC_OFF_Id;
        private int _VHC_Id;
        private int _VHC_OFF_Id_Trailer;
        private int _VHC_Id_Trailer;
        private int _WSE_OFF_Id;
        private int _WSE_Id;
        private int _SHI_Id;
        private int _DEL_Id;
        private string _DEL_FreightBill;

        /// <summary>
        /// Values are given explicitly, so reordering members does not change their numbers; 16 has
        /// no name, and casting 16 to this enum yields an unnamed value rather than an error.
        /// </summary>
        public enum SearchModes
        {
            All = 0,
            None = 1,
            Customer = 2,
            Subcontractor = 3,
            Route = 4,
            Hub = 5,
            Multi = 6,
            CreatedBy = 7,
            Vehicle = 8,
            Employee = 9,
            FreightBill = 10,
            WorkingSession = 11,
            VehicleWorkingSession = 12,
            EmployeeWorkingSession = 13,
            OrderId = 14,
            ShipmentId = 15,
            Trailer = 17,
            Generic = 18, 
            Consignment = 19
        }

        public SearchModes SearchMode
        {
            get { return mSearchMode; }
            set { mSearchMode = value; }
        }
        public int SCO_OFF_Id
        {
            get { return mSCO_OFF_Id; }
            set { mSCO_OFF_Id = value; }
        }
        public int SCO_Id
        {
            get { return mSCO_Id; }
            set { mSCO_Id = value; }
        }
        public int OFF_Id_Consignment
        {
            get { return _OFF_Id_Consignment; }
            set { _OFF_Id_Consignment = value; }
        }
        public int DEL_Id_Consignment
        {
            get { return _DEL_Id_Consignment; }
            set { _DEL_Id_Consignment = value; }
        }
        public bool SelectedConsignmentView
        {
            get { return _SelectedConsignmentView; }
            set { _SelectedConsignmentView = value; }
        }
        public int ROU_OFF_Id
        {
            get { return mROU_OFF_Id; }
            set { mROU_OFF_Id = value; }
        }
        public int ROU_Id
        {
            get { return mROU_Id; }
            set { mROU_Id = value; }
        }
        public int CUS_OFF_Id
        {
            get { return mCUS_OFF_Id; }
            set { mCUS_OFF_Id = value; }
        }
        public string CUS_CustomerCode
        {
            get { return mCUS_CustomerCode; }
            set { mCUS_CustomerCode = value; }
        }
        public int HUB_OFF_Id
        {
            get { return mHUB_OFF_Id; }
            set { mHUB_OFF_Id = value; }
        }
        public int HUB_Id
        {
            get { return mHUB_Id; }
            set { mHUB_Id = value; }
        }
        public int USR_Id
        {
            get { return _USR_Id; }
            set { _USR_Id = value; }
        }
        public int EMP_OFF_Id
        {
            get { return _EMP_OFF_Id; }
            set { _EMP_OFF_Id = value; }
        }
        public int EMP_Id
        {
            get { return _EMP_Id; }
            set { _EMP_Id = value; }
        }
        public int VHC_OFF_Id
        {
            get { return _VHC_OFF_Id; }
            set { _VHC_OFF_Id = value; }
        }
        public int VHC_Id
        {
            get { return _VHC_Id; }
            set { _VHC_Id = value; }
        }
        public int VHC_OFF_Id_Trailer
        {
            get { return _VHC_OFF_Id_Trailer; }
            set { _VHC_OFF_Id_Trailer = value; }
        }
        public int VHC_Id_Trailer
        {
            get { return _VHC_Id_Trailer; }
            set { _VHC_Id_Trailer = value; }
        }
        public int WSE_OFF_Id
        {
            get { return _WSE_OFF_Id; }
            set { _WSE_OFF_Id = value; }
        }
        public int WSE_Id
        {
            get { return _WSE_Id; }
            set { _WSE_Id = value; }
        }
        public string DEL_FreightBill
        {
            get { return _DEL_FreightBill; }
            set { _DEL_FreightBill = value; }
        
        }
        public int DEL_Id
        {
            get { return _DEL_Id; }
            set { _DEL_Id = value; }
        }
        public int SHI_Id
        {
            get { return _SHI_Id; }
            set { _SHI_Id = value; }
        }

        /// <summary>
        /// Auto-property with no backing field of its own; null until set.
        /// </summary>
        public string GenericKeyword { get; set; }

        /// <summary>
        /// Builds one "Name=value" line per listed field after a heading line; a null string field
        /// prints as the name with an empty value, because string concatenation treats null as
        /// empty.
        /// </summary>
        public string GetDebugData()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Search settings");
            sb.AppendLine("SearchMode=" + mSearchMode.ToString());
            // The customer code line is written both before and after the customer office id line.
            sb.AppendLine("CUS_CustomerCode=" + mCUS_CustomerCode);
            sb.AppendLine("CUS_OFF_Id=" + mCUS_OFF_Id.ToString());
            sb.AppendLine("CUS_CustomerCode=" + mCUS_CustomerCode);
            sb.AppendLine("SCO_OFF_Id=" + mSCO_OFF_Id.ToString());
            sb.AppendLine("SCO_Id=" + mSCO_Id.ToString());
            sb.AppendLine("OFF_Id_Consignment=" + _OFF_Id_Consignment.ToString());
            sb.AppendLine("DEL_Id_Consignment=" + _DEL_Id_Consignment.ToString());
            sb.AppendLine("ROU_OFF_Id=" + mROU_OFF_Id.ToString());
            sb.AppendLine("ROU_Id=" + mROU_Id.ToString());
            sb.AppendLine("HUB_OFF_Id=" + mHUB_OFF_Id.ToString());
            sb.AppendLine("HUB_Id=" + mHUB_Id.ToString());
            // The listed fields are the ones shown here; trailer, working session, shipment id,
            // delivery id, the consignment-view flag and the generic keyword are not included in
            // the text.
            sb.AppendLine("EMP_OFF_Id=" + _EMP_OFF_Id.ToString());
            sb.AppendLine("EMP_Id=" + _EMP_Id.ToString());
            sb.AppendLine("VHC_OFF_Id=" + _VHC_OFF_Id.ToString());
            sb.AppendLine("VHC_Id=" + _VHC_Id.ToString());
            sb.AppendLine("USR_Id=" + _USR_Id.ToString());
            sb.AppendLine("DEL_FreightBill=" + _DEL_FreightBill);
            // GetHashCode is not overridden in this class, so this is the object's default hash
            // and helps tell instances apart rather than compare their settings.
            sb.AppendLine("Hash=" + this.GetHashCode().ToString());
            return sb.ToString();
        }
    }
}
