/*
 * Holds one shared XMLAttributeType per attribute name, so callers pass these instances instead of
 * building new ones. Each static readonly field is created once, before the class is first used.
 * Each is exposed through a getter-only property that returns that same instance on every read.
 * Callers such as IXMLUtil's attribute readers take one of these together with a name and a
 * default.
 */
namespace Cyritia.Main.Utility.Enums
{
    public static class XMLAttributeTypes
    {
        /// <summary>
        /// The strings are attribute names as given. Most are all lowercase, but showComment,
        /// skipVisible and the PAC_ names keep capitals, so any case-sensitive match has to use
        /// them exactly as written here.
        /// </summary>
        private static readonly XMLAttributeType _enabled = new XMLAttributeType("enabled");
        private static readonly XMLAttributeType _selectFromGallery = new XMLAttributeType("selectfromgallery");
        private static readonly XMLAttributeType _showStatus = new XMLAttributeType("showstatus");
        private static readonly XMLAttributeType _showHub = new XMLAttributeType("showhub");
        private static readonly XMLAttributeType _showResource = new XMLAttributeType("showresource");
        private static readonly XMLAttributeType _showDate = new XMLAttributeType("showdate");
        private static readonly XMLAttributeType _showTime = new XMLAttributeType("showtime");
        private static readonly XMLAttributeType _showDimensions = new XMLAttributeType("showdimensions");
        /// <summary>
        /// showComment has a capital C, unlike the lowercase showstatus, showhub and the other show
        /// entries above.
        /// </summary>
        private static readonly XMLAttributeType _showComment = new XMLAttributeType ("showComment");
        /// <summary>
        /// The field is exposed as EnableFormats, without the d, while its attribute text is
        /// "enabledformats".
        /// </summary>
        private static readonly XMLAttributeType _enabledFormats = new XMLAttributeType("enabledformats");
        private static readonly XMLAttributeType _visible = new XMLAttributeType("visible");
        private static readonly XMLAttributeType _mandatory = new XMLAttributeType("mandatory");
        private static readonly XMLAttributeType _skipVisible = new XMLAttributeType("skipVisible");
        private static readonly XMLAttributeType _selectable = new XMLAttributeType("selectable");
        private static readonly XMLAttributeType _choice = new XMLAttributeType("choice");
        /// <summary>
        /// The PAC_ entries keep the same spelling in the field, the attribute text and the
        /// property name.
        /// </summary>
        private static readonly XMLAttributeType _PAC_Depth = new XMLAttributeType("PAC_Depth");
        private static readonly XMLAttributeType _PAC_Width = new XMLAttributeType("PAC_Width");
        private static readonly XMLAttributeType _PAC_Height= new XMLAttributeType("PAC_Height");
        private static readonly XMLAttributeType _PAC_Weight = new XMLAttributeType("PAC_Weight");
        private static readonly XMLAttributeType _PAC_LoadMeter = new XMLAttributeType("PAC_LoadMeter");
        private static readonly XMLAttributeType _PAC_Area = new XMLAttributeType("PAC_Area");
        private static readonly XMLAttributeType _PAC_Volume = new XMLAttributeType("PAC_Volume");
        private static readonly XMLAttributeType _PAC_Quantity = new XMLAttributeType("PAC_Quantity");
        /// <summary>
        /// freightbill and assignmentlist are all lowercase, while their properties are FreightBill
        /// and AssignmentList.
        /// </summary>
        private static readonly XMLAttributeType _freightBill = new XMLAttributeType ("freightbill");
        private static readonly XMLAttributeType _assignmentList = new XMLAttributeType ("assignmentlist");

        /// <summary>
        /// Each property only returns its cached field, so two reads of one property give the same
        /// reference.
        /// </summary>
        public static XMLAttributeType Enabled => _enabled;
        public static XMLAttributeType SelectFromGallery => _selectFromGallery;
        public static XMLAttributeType ShowStatus => _showStatus;
        public static XMLAttributeType ShowHub => _showHub;
        public static XMLAttributeType ShowResource => _showResource;
        public static XMLAttributeType ShowDate => _showDate;
        public static XMLAttributeType ShowTime => _showTime;
        public static XMLAttributeType ShowDimensions => _showDimensions;
        public static XMLAttributeType ShowComment => _showComment;
        public static XMLAttributeType EnableFormats => _enabledFormats;
        public static XMLAttributeType Visible => _visible;
        public static XMLAttributeType Mandatory => _mandatory;
        public static XMLAttributeType SkipVisible => _skipVisible;
        public static XMLAttributeType Selectable => _selectable;
        public static XMLAttributeType Choice => _choice;
        public static XMLAttributeType PAC_Depth => _PAC_Depth;
        public static XMLAttributeType PAC_Width => _PAC_Width;
        public static XMLAttributeType PAC_Height => _PAC_Height;
        public static XMLAttributeType PAC_Weight => _PAC_Weight;
        public static XMLAttributeType PAC_LoadMeter => _PAC_LoadMeter;
        public static XMLAttributeType PAC_Area => _PAC_Area;
        public static XMLAttributeType PAC_Volume => _PAC_Volume;
        public static XMLAttributeType PAC_Quantity => _PAC_Quantity;
        public static XMLAttributeType FreightBill => _freightBill;
        public static XMLAttributeType AssignmentList => _assignmentList;
    }
}
