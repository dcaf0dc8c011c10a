/*
 * Holds the data-query settings of a container element: command, ordering, grouping, summary
 * options and where its data comes from. ParseXML reads these from the node after the inherited
 * parse. When the source is object, it keeps a reference to the report's DataObject in _object.
 * GetSortedList turns a list or sequence into a new ArrayList ordered by CombinedOrderByFields,
 * which puts the summary group-by fields ahead of the plain order-by fields.
 */
using System;
using Cyritia.Main.Utility;
using System.Collections;
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    public abstract class QueryContainer : AlignedContainerItem
    {
        #region Enums
        /// <summary>
        /// GetSource yields only None or Object; for DataAccesses, None marks an unrecognised
        /// dataaccess value.
        /// </summary>
        public enum DataSources { None = 0, Object = 3 };
        public enum DataAccesses { None = 0, Absolute = 1, Relative = 2 };
        #endregion

        #region Fields
        protected DataSources _source;
        protected DataAccesses _dataAccess;
        protected string _command;
        protected string _orderBy;
        /// <summary>
        /// Set from the report at parse time when Source is Object; this class does not set it
        /// otherwise.
        /// </summary>
        protected object _object;
        protected string _groupByFields;
        protected string _groupByValues;
        protected string _summarizeBlockGroupByFields;
        protected bool _summarizeBlockNewPage;
        #endregion

        #region Properties
        public DataSources Source
        {
            get { return _source; }
            set { _source = value; }
        }
        public string Command
        {
            get { return _command; }
            set { _command = value; }
        }
        public string OrderBy
        {
            get { return _orderBy; }
            set { _orderBy = value; }
        }
        public string GroupByFields
        {
            get { return _groupByFields; }
            set { _groupByFields = value; }
        }
        public string SummarizeBlockGroupByFields
        {
            get { return _summarizeBlockGroupByFields; }
            set { _summarizeBlockGroupByFields = value; }
        }
        public bool SummarizeBlockNewPage
        {
            get { return _summarizeBlockNewPage; }
            set { _summarizeBlockNewPage = value; }
        }
        public string GroupByValues
        {
            get { return _groupByValues; }
            set { _groupByValues = value; }
        }
        public string CombinedOrderByFields
        {
            get
            {
                // The summary group-by fields lead, so "region" and "name" give "region,name".
                // When only one is set, that one is returned alone, and when neither is set, the
                // result is the empty string.
                if (_summarizeBlockGroupByFields != "" && _orderBy != "")
                    return _summarizeBlockGroupByFields + "," + _orderBy;
                else if (_summarizeBlockGroupByFields != "")
                    return _summarizeBlockGroupByFields;
                else if (_orderBy != "")
                    return _orderBy;
                else
                    return "";
            }
        }
        #endregion

        #region Constructors
        public QueryContainer(
            IDataItemBlockSummaryFactory dataItemBlockSummaryFactory,
            IDataItemSummaryFactory dataItemSummaryFactory,
            IDataItemHeaderFactory dataItemHeaderFactory,
            IQueryFactory parsersQueryFactory,
            IPageBreakFactory pageBreakFactory,
            IDataItemFactory dataItemFactory,
            IBarCodeFactory barCodeFactory,
            IBlockFactory blockFactory,
            IDataSetFactory dataSetFactory,
            IHeaderFactory parsersHeaderFactory,
            IDataFactory dataFactory,
            IImageFactory imageFactory,
            Report report)
            : base(parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory, dataItemFactory, pageBreakFactory, parsersQueryFactory, dataItemHeaderFactory, dataItemSummaryFactory, dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
        {
        }

        public QueryContainer(
            IDataItemBlockSummaryFactory dataItemBlockSummaryFactory,
            IDataItemSummaryFactory dataItemSummaryFactory,
            IDataItemHeaderFactory dataItemHeaderFactory,
            IQueryFactory parsersQueryFactory,
            IPageBreakFactory pageBreakFactory,
            IDataItemFactory dataItemFactory,
            IBarCodeFactory barCodeFactory,
            IBlockFactory blockFactory,
            IDataSetFactory dataSetFactory,
            IHeaderFactory parsersHeaderFactory,
            IDataFactory dataFactory,
            IImageFactory imageFactory,
            Report report,
            Base parseParent,
            XmlNode n)
            : this(dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory, parsersQueryFactory,
            pageBreakFactory, dataItemFactory, barCodeFactory, blockFactory, dataSetFactory, parsersHeaderFactory,
            dataFactory, imageFactory, report)
        {
            // Parses after the chained constructor has set up the factories; as in ContainerItem,
            // a derived ParseXML override runs here.
            ParseXML(parseParent, n);
        }
        #endregion

        #region Methods
        private static DataSources GetSource(XmlNode n)
        {
            // A missing source counts as object; any other text, compared case-sensitively, gives
            // None and leaves _object unset.
            string source = GetNodeValueOrDefault(n, "source", "object");

            if (source == "object")
            {
                return DataSources.Object;
            }
            return DataSources.None;
        }

        private static DataAccesses GetDataAccess(XmlNode n)
        {
            // A missing value means Absolute, and unrecognised text gives None.
            string dataaccess = GetNodeValueOrDefault(n, "dataaccess", "absolute");
            switch (dataaccess)
            {
                case "absolute": return DataAccesses.Absolute;
                case "relative": return DataAccesses.Relative;
                default:
                    break;
            }
            return DataAccesses.None;
        }

        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);
            // Absent settings become empty strings, which is what CombinedOrderByFields compares
            // against.
            _command = GetNodeValueOrDefault(n, "command", "");
            _orderBy = GetNodeValueOrDefault(n, "orderby", "");
            _groupByFields = GetNodeValueOrDefault(n, "groupbyfields", "");
            _groupByValues = GetNodeValueOrDefault(n, "groupbyvalues", "");
            _summarizeBlockGroupByFields = GetNodeValueOrDefault(n, "summarizeblockgroupbyfields", "");
            _summarizeBlockNewPage = GetNodeValueOrDefault(n, "summarizeblocknewpage", false);
            _source = GetSource(n);
            _dataAccess = GetDataAccess(n);

            switch (_source)
            {
                case DataSources.Object:
                    // Only the reference is kept; if the report's DataObject is later reassigned,
                    // this container does not see the change.
                    _object = _report.DataObject;
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns an object, originally passed in o, sorted if possible
        /// </summary>
        /// <param name="o">the object on which to perform the sort</param>
        protected object GetSortedList(object o)
        {
            // Check that the supplied object can be sorted
            if (o is IList)
            {
                // A list is copied into a new ArrayList before sorting, so the caller's list keeps
                // its order. ArrayList.Sort is not stable, so items that compare equal may come
                // back in any relative order. A null o, or one that is not enumerable, skips both
                // branches and is returned unchanged.
                var list = new ArrayList((IList)o);
                list.Sort(new ReflectionUtil.OpenComparer(CombinedOrderByFields));
                return list;
            }
            else if (o is IEnumerable)
            {
                // We can't sort an enumerable, so copy it to an ArrayList and sort that
                var list = new ArrayList();

                // A sequence that is not an IList is drained into the new list first, so it is
                // enumerated exactly once.
                foreach (object item in (IEnumerable)o)
                {
                    list.Add(item);
                }

                list.Sort(new ReflectionUtil.OpenComparer(CombinedOrderByFields));
                return list;
            }

            // Object passed is not sortable so return it as is
            return o;
        }

        #endregion Methods
    }
}
