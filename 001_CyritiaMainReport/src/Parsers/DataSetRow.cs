/*
 * Carries the output of laying out one data item: the report items produced for it, its measured
 * heights and size, its alignment, page-break markers and the header, summary and block summary
 * lists that belong with it. Each property only reads or replaces its backing field, so the
 * printer sees exactly what the parser stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Cyritia.Main.Report.Items;
using SkiaSharp;

namespace Cyritia.Main.Report.Parsers
{
    //Interim class between parser and printer objects, which holds the processed Data rows with objects
    public class DataSetRow
    {
        //Dataset-level information
        private ReportItemList mReportItems = new ReportItemList();
        /// <summary>
        /// The flags default to false and the alignment to the enum's zero value until something
        /// sets them.
        /// </summary>
        private bool mNewPage;
        private bool mNewPageForFirstItem;
        private bool _blockSummaryNeeded;
        private AlignedContainerItem.Alignments mAlign;
        private Microsoft.Maui.Graphics.SizeF mSize;
        /// <summary>
        /// This is a public, writable field that starts as an empty dictionary, so keys can be
        /// added without a null check, though any caller may replace the whole dictionary.
        /// </summary>
        public Dictionary<string, object> BlockSummaryKeyValues = new Dictionary<string, object>();
        private Cyritia.Main.Report.Parsers.Other.DataItemHeaderList mDataItemHeaders = new Cyritia.Main.Report.Parsers.Other.DataItemHeaderList();
        private Cyritia.Main.Report.Parsers.Other.DataItemSummaryList mDataItemSummaries = new Cyritia.Main.Report.Parsers.Other.DataItemSummaryList();
        private Cyritia.Main.Report.Parsers.Other.DataItemBlockSummaryList mDataItemBlockSummaries = new Cyritia.Main.Report.Parsers.Other.DataItemBlockSummaryList();
        private PageBreak mPageBreakStart;
        private PageBreak mPageBreakEnd;

        /// <summary>
        /// These hold separate heights for the whole row, the first page and the following pages.
        /// All three default to 0 and stay there until the row is measured.
        /// </summary>
        public double DataHeight;
        public double DataHeightFirstPage;
        public double DataHeightNextPages;
        public Guid DataItemId;
        /// <summary>
        /// The only constructor requires the data item id, so every row is tied to the item it came
        /// from; the field stays public and writable afterwards.
        /// </summary>
        public DataSetRow(System.Guid dataItemId)
        {
            DataItemId = dataItemId;
        }

        /// <summary>
        /// The list properties start as empty instances, but their setters accept any value,
        /// including null. Code that reads them after a replacement cannot assume they are
        /// non-null.
        /// </summary>
        public Cyritia.Main.Report.Parsers.Other.DataItemHeaderList DataItemHeaders
        {
            get { return mDataItemHeaders; }
            set { mDataItemHeaders = value; }
        }
        public Cyritia.Main.Report.Parsers.Other.DataItemSummaryList DataItemSummaries
        {
            get { return mDataItemSummaries; }
            set { mDataItemSummaries = value; }
        }
        public Cyritia.Main.Report.Parsers.Other.DataItemBlockSummaryList DataItemBlockSummaries
        {
            get { return mDataItemBlockSummaries; }
            set { mDataItemBlockSummaries = value; }
        }

        public PageBreak PageBreakStart
        {
            get { return mPageBreakStart; }
            set { mPageBreakStart = value; }
        }
        public PageBreak PageBreakEnd
        {
            get { return mPageBreakEnd; }
            set { mPageBreakEnd = value; }
        }

        public ReportItemList ReportItems
        {
            get { return mReportItems; }
            set { mReportItems = value; }
        }
        public Microsoft.Maui.Graphics.SizeF Size
        {
            get { return mSize; }
            set { mSize = value; }
        }
        public bool NewPage
        {
            get { return mNewPage; }
            set { mNewPage = value; }
        }
        public bool NewPageForFirstItem
        {
            get { return mNewPageForFirstItem; }
            set { mNewPageForFirstItem = value; }
        }
        public bool BlockSummaryNeeded
        {
            get { return _blockSummaryNeeded; }
            set { _blockSummaryNeeded = value; }
        }

        public AlignedContainerItem.Alignments Align
        {
            get { return mAlign; }
            set { mAlign = value; }
        }
    }
}
