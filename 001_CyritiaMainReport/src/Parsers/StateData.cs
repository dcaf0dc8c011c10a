/*
 * Two plain state holders with matching fields, one using integer measures and one using float
 * measures. StateDataF also carries Summary and BlockSummary rows. Both expose public fields only
 * and contain no logic, and each instance starts with its own empty Rows ArrayList.
 */
using System.Collections;

namespace Cyritia.Main.Report.Parsers
{
    public class StateData
    {
        public int PageNumber;
        public int YOffset;
        public int Height;
        public int DataHeight;
        public bool DataHeightEnabled;
        public int RowsOnPage;
        internal DataSetRow PageBreakStart;
        internal DataSetRow PageBreakEnd;
        internal DataSetRow CurrentRow;
        internal DataSetRow PreviousRow;
        public int RequiredHeight;
        public bool IsLastRow;
        public int Index;

        public System.Collections.ArrayList Rows = [];
    }

    public class StateDataF
    {
        public int PageNumber;
        public float YOffset;
        public float Height;
        public float DataHeight;
        public bool DataHeightEnabled;
        public int RowsOnPage;
        internal DataSetRow PageBreakStart;
        internal DataSetRow PageBreakEnd;
        internal DataSetRow CurrentRow;
        internal DataSetRow PreviousRow;
        internal DataSetRow Summary;
        internal DataSetRow BlockSummary;
        /// <summary>
        /// RequiredHeight stays an int even in the float variant.
        /// </summary>
        public int RequiredHeight;
        public bool IsLastRow;
        public int Index;

        public System.Collections.ArrayList Rows = [];
    }
}
