/*
 * Lays out a data set's rows onto report pages, once with float coordinates for PDF output and
 * once with integer coordinates for text output. Each pass collects rows from every DataItem
 * child, then walks them with a state object that holds the current and previous row, page number,
 * vertical offset, usable height and the current page-break bands. Before placing a row it
 * measures the space that row and any following bottom-aligned rows need. When that space runs out
 * it closes the page with an end band, starts a new page with headers and an opening band, and
 * continues. In the PDF pass, summaries are added whenever the data item id changes between
 * consecutive rows, and once more after the last row.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Report;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Report.Parsers
{
	public class DataSet : ContainerItem
	{
		/// <summary>
		/// Id given to every synthetic row this class builds for page-break bands and summaries, so
		/// they carry the data set's identity rather than a data item's.
		/// </summary>
		public Guid DataSetId;

		public DataSet ( IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory,
						IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory,
						IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, 
						IImageFactory imageFactory, IDataFactory dataFactory, Report report )  : base ( dataItemBlockSummaryFactory, dataItemSummaryFactory,
																																dataItemHeaderFactory, parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory,
																																blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory, imageFactory, report ) 
		{ }

		/// <summary>
		/// Builds the object through the factory-only constructor, then parses the XML node
		/// immediately, so the instance is populated as soon as it is constructed.
		/// </summary>
		public DataSet ( IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory,
						IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory,
						IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, 
						IImageFactory imageFactory, IDataFactory dataFactory, Report report,
						Base parseParent, XmlNode n)  : this (parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory,
																dataItemFactory, pageBreakFactory, parsersQueryFactory,
																dataItemHeaderFactory, dataItemSummaryFactory, dataItemBlockSummaryFactory,
																imageFactory, dataFactory, report)
		{ 
			ParseXML(parseParent, n);
		}

		public override bool ParseXML(Base parseParent, XmlNode n)
		{
			//set information
			base.ParseXML(parseParent, n);

			// Parsing cannot fail at this level: any problem must surface from the base call,
			// since true is returned unconditionally.
			return true;
		}

		#region pdf methods

		/// <summary>
		/// Converts to PDF.
		/// </summary>
		public override SizeF ParseReport(PointF offset)
		{	
			SizeF size = new SizeF();
			// The size starts as the base container's layout; the data rows added below contribute
			// only a zero size to the merge, because ParseDataSet always returns (0,0).
			size = base.ParseReport(offset);
		
			// The adjusted offset is the origin for every row, header and band placed on pages
			// during this pass.
			offset = AdjustOffset(offset);

			return MaximumSize(size, ParseDataSet(offset));
		}

		private SizeF ParseDataSet(PointF offset)
		{
			ParseDataItems(offset);
			return new SizeF(0f,0f);
		}

		private float ParseDataItems(PointF offset)
		{
			// The state object is shared by every helper below and is mutated in place, so call
			// order matters. CreateNewPage must run before CalculateHeight and
			// CreateDataItemHeaders, because both read the page number that CreateNewPage
			// advances.
			StateDataF data = new StateDataF();
			DataItem item = null;
			bool firstRow = true;

			foreach ( Base child in Items)
			{
				if (child is DataItem)
				{
					item = (DataItem)child;
					// Rows from all DataItem children are concatenated in child order, so rows of
					// different data items follow one another and are later told apart by
					// DataItemId.
					data.Rows.AddRange(item.ParseDataItem() );
				}
			}

			data.PreviousRow = null;
			data.PageNumber = 0;
			if (data.Rows.Count > 0)
			{
				// With no rows CurrentRow stays null; the setup helpers below then return early,
				// and CalculateHeight falls back to the container height.
				data.CurrentRow = (DataSetRow)data.Rows[0];
			}
			CreateNewPage(data);
			CalculateHeight(data);
			CreateDataItemHeaders(offset, data);
			CreatePageBreaks(data);
			CreateDataItemSummaries(offset, data);
			firstRow = true; 
			// The opening band is only drawn on pages after the first (see AddPageBreaks), so on
			// this first call it adds nothing.
			AddPageBreaks(offset, data, true);
			data.Index = 0;
			while (data.Index < data.Rows.Count)
			{
				data.CurrentRow = (DataSetRow)data.Rows[data.Index];
				data.IsLastRow = data.Index == data.Rows.Count - 1;
				// A row also forces a page when its item asks for a fresh page for its first row
				// and something is already on the page. firstRow is reset after each break, so the
				// forced break does not repeat on the next row.
				if ( PageBreakRequired(data) || (data.CurrentRow.NewPageForFirstItem && !firstRow))
				{
					// When the break coincides with a change of data item, the previous item's
					// summary is placed before the break so it stays on the old page.
					if ( (data.PreviousRow != null) && (data.CurrentRow.DataItemId.ToString() != data.PreviousRow.DataItemId.ToString()) )
					{
						CreateDataItemSummaries(offset, data);
						AddSummaries(offset, data);
					}
					CreatePageBreaks(data);
					// Pages forced by NewPageForFirstItem get neither a closing nor an opening
					// band, unlike pages that overflow.
					if ( !data.CurrentRow.NewPageForFirstItem )
					{
						AddPageBreaks(offset, data, false);
					}
					CreateNewPage(data);
					CalculateHeight(data);
					CreateDataItemHeaders(offset, data);
					if ( !data.CurrentRow.NewPageForFirstItem )
					{
						AddPageBreaks(offset, data, true);
					}
					firstRow = true; 
				}
				else if ( (data.PreviousRow != null) && (data.CurrentRow.DataItemId.ToString() != data.PreviousRow.DataItemId.ToString()) )
				{
					CreateDataItemSummaries(offset, data);
					AddSummaries(offset, data);
					CalculateHeight(data);
					CreateDataItemHeaders(offset, data);
					CreatePageBreaks(data);
					CreateDataItemSummaries(offset, data);
				}
				AddRow(offset, data);
				firstRow = false;
				data.PreviousRow = data.CurrentRow;
				// A block summary follows the row that requires it, before the next row is
				// measured, so its height shifts the next row down.
				if (data.CurrentRow.BlockSummaryNeeded)
				{
					CreateDataItemBlockSummaries(offset, data);
					AddBlockSummaries(offset, data );
				}
				data.Index ++;
			} //while
			// Places the summary of the last data item after the final row; with no rows
			// CurrentRow is null and nothing is built.
			CreateDataItemSummaries(offset, data);
			AddSummaries(offset, data );
			return 0;
		}

		/// <summary>
		/// Picks the usable height for the current page: a row's first-page height on page 1, its
		/// next-pages height on later pages, otherwise its general data height, otherwise the
		/// container's own height. For example, with first-page 600, next-pages 0 and data height
		/// 700, page 1 uses 600 and page 2 uses 700. A fixed height sets DataHeightEnabled, which
		/// lets CreateDataItemHeaders grow Height by each header it places.
		/// </summary>
		private void CalculateHeight(StateDataF data)
		{
			if (data.CurrentRow != null)
			{
				if (data.PageNumber == 1 & data.CurrentRow.DataHeightFirstPage != 0) 
				{
					data.DataHeight = Convert.ToInt32(data.CurrentRow.DataHeightFirstPage);
					data.Height = data.DataHeight;
					data.DataHeightEnabled = true;
					return;
				}
				else if (data.PageNumber > 1 & data.CurrentRow.DataHeightNextPages != 0) 
				{
					data.DataHeight = Convert.ToInt32(data.CurrentRow.DataHeightNextPages);
					data.Height = data.DataHeight;
					data.DataHeightEnabled = true;
					return;
				}
				else if (data.CurrentRow.DataHeight != 0) 
				{
					data.DataHeight = Convert.ToInt32(data.CurrentRow.DataHeight);
					data.Height = data.DataHeight;
					data.DataHeightEnabled = true;
					return;
				}
			} //if
			data.Height = Convert.ToInt32(Size.Height);
			data.DataHeight = 0f;
			data.DataHeightEnabled = false;
		}

		private void AddRow(PointF offset, StateDataF data)
		{
			// Alignment overrides the running offset. Middle centres the row: a height of 500 and
			// a row of 100 give 200. Bottom places the row so the measured group ends at the
			// bottom: 500 minus a required 150 gives 350. Top keeps the offset after the previous
			// content.
			switch (data.CurrentRow.Align)
			{
				case AlignedContainerItem.Alignments.Middle: 
					data.YOffset = (int)((data.Height-data.CurrentRow.Size.Height)/2);
					break;
				case AlignedContainerItem.Alignments.Bottom: 
					data.YOffset = data.Height - data.RequiredHeight;
					break;
				case AlignedContainerItem.Alignments.Top: 
					break;
			}

			// AddToPage moves the row's items in place, so each row must be added only once.
			AddToPage(new PointF(offset.X, offset.Y + data.YOffset), data.CurrentRow);
			data.RowsOnPage++;
			data.YOffset += Convert.ToInt32(data.CurrentRow.Size.Height);
		}

		/// <summary>
		/// Also stores RequiredHeight as a side effect, which AddRow and CreateDataItemHeaders
		/// later use for bottom alignment. An empty page never breaks, so a row taller than the
		/// page is still placed. Except on the last row, the space of the closing band is reserved.
		/// For example, offset 400, required 80, height 500 and a band of 40 give 480 &gt; 460, so
		/// the page breaks; on the last row only 480 &gt; 500 is tested, so it stays.
		/// </summary>
		private static bool PageBreakRequired(StateDataF data)
		{
			data.RequiredHeight = Convert.ToInt32(GetRequiredHeight(data));
			if (data.RowsOnPage == 0) 
			{
				return false;
			}
			if ( data.CurrentRow.NewPage) 
			{
				return true;
			}
			else if (data.IsLastRow ) //die laatste op de pagina....
			{
				if ( (data.YOffset + data.RequiredHeight) > data.Height)
				{
					return true;
				}
			}
			else if ((data.YOffset + data.RequiredHeight) > (data.Height - data.PageBreakEnd.Size.Height) )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sums the current row with the run of following rows that are bottom-aligned or start a
		/// new page, stopping at the first other row. Header height is added when the item changes.
		/// For example, a 30 row followed by bottom rows of 20 and 20 and then a top row needs 70.
		/// The last row needs only its own height plus any headers.
		/// </summary>
		private static float GetRequiredHeight(StateDataF data)
		{
			DataSetRow nextRow = null;
			float height = 0f;
			int itemId = 0;

			string currentDataItemId =null;
			
			height = data.CurrentRow.Size.Height;
			if (data.PreviousRow != null && data.CurrentRow.DataItemId.ToString() != data.PreviousRow.DataItemId.ToString()) 
			{
				height += MeasureItemHeaders( data, data.CurrentRow );
			}

			if ( data.IsLastRow ) 
			{
				return height;
			}

			currentDataItemId = data.CurrentRow.DataItemId.ToString();
			for ( itemId = data.Index +1; itemId < data.Rows.Count; itemId ++)
			{
				nextRow = (DataSetRow)data.Rows[itemId];
				if ( ( nextRow.Align != AlignedContainerItem.Alignments.Bottom) & !nextRow.NewPage)
				{
					return height;
				}
				height += Convert.ToInt32(nextRow.Size.Height);
				if ( currentDataItemId != nextRow.DataItemId.ToString() ) 
				{
					height += MeasureItemHeaders( data, nextRow );
				}
			}
			return height;
		}

		/// <summary>
		/// AddPage is called with the count before the increment, so the first call (0) adds no
		/// report page and the first page is assumed to exist already. Page numbers seen by the
		/// other helpers are therefore 1-based.
		/// </summary>
		private void CreateNewPage(StateDataF data)
		{
			AddPage(data.PageNumber);
			ParseHeaders(new PointF(0f, 0f));
			data.YOffset = 0; 
			data.RowsOnPage = 0;
			data.PageNumber ++;
		}

		/// <summary>
		/// Paper size comes from the nearest Template ancestor; the literal sizes are used only
		/// when no such ancestor exists.
		/// </summary>
		private void AddPage(int pageNumber)
		{
			Base parent = Parent;
			int pageWidth = 210;
			int pageHeight = 297;

			while ((parent != null) & !(parent is Template) )
			{
				parent = parent.Parent;
			}
			if ( (parent is Template) )
			{
				pageWidth = ((Template) parent).PaperWidth;
				pageHeight = ((Template) parent).PaperHeight;
			}
			if (pageNumber > 0)
			{
				_report.AddPage(pageWidth, pageHeight);
			}
		}

		/// <summary>
		/// With start set, the opening band is drawn only from page 2 onward. Otherwise the closing
		/// band is drawn, unless the current row is the last. Each band advances YOffset by its
		/// height so the next content goes below it.
		/// </summary>
		private void AddPageBreaks(PointF offset, StateDataF data, bool start)
		{
			if (start & data.PageNumber > 1 & data.PageBreakStart != null)
			{
				AddToPage(new PointF(offset.X, offset.Y + data.YOffset), data.PageBreakStart);
				data.YOffset += Convert.ToInt32(data.PageBreakStart.Size.Height);
			}
			if (!start & !data.IsLastRow & data.PageBreakStart != null)
			{
				AddToPage(new PointF(offset.X, offset.Y + data.YOffset), data.PageBreakEnd);
				data.YOffset += Convert.ToInt32(data.PageBreakEnd.Size.Height);
			}
		}

		private void AddSummaries(PointF offset, StateDataF data)
		{
			if (data.Summary != null)
			{
				AddToPage(new PointF(offset.X, offset.Y + data.YOffset), data.Summary);
				data.YOffset += Convert.ToInt32(data.Summary.Size.Height);
			}
		}

		private void AddBlockSummaries(PointF offset, StateDataF data )
		{
			if (data.BlockSummary != null )
			{
				AddToPage(new PointF(offset.X, offset.Y + data.YOffset), data.BlockSummary);
				data.YOffset += Convert.ToInt32(data.BlockSummary.Size.Height);
			}
		}
		
		/// <summary>
		/// Bands are rebuilt from the current row's definitions, filled with the previous row's
		/// values when there is one, so a band drawn at a break can show data from the rows before
		/// it.
		/// </summary>
		private void CreatePageBreaks(StateDataF data)
		{
			ReportItemList.ValueList values = null;
			if (data.CurrentRow == null )
			{
				return;
			}
			if ( data.PreviousRow == null )
			{
				values = null;
			}
			else
			{
				values = data.PreviousRow.ReportItems.Values;
			}
			data.PageBreakStart	= ParsePageBreak(new PointF(0f, 0f), PageBreak.PageBreakTypes.PageStart,
													data.CurrentRow, values );
			data.PageBreakEnd	= ParsePageBreak(new PointF(0f, 0f), PageBreak.PageBreakTypes.PageEnd,
													data.CurrentRow, values);

		}

		/// <summary>
		/// The summary is taken from the previous row and filled with its values, so when called on
		/// an item change it describes the item that just ended. If the source row defines no
		/// summaries, Summary is cleared so AddSummaries draws nothing.
		/// </summary>
		private void CreateDataItemSummaries(PointF offset, StateDataF data)
		{
			ReportItemList dummyDataItemSummary = new ReportItemList();
			ReportItemList.ValueList values = null;
			DataSetRow row;
			if (data.CurrentRow == null )
			{
				return;
			}

			if ((data.PreviousRow ?? data.CurrentRow).DataItemSummaries == null )
			{
				data.Summary = null;
				return;
			}
			if ( data.PreviousRow == null )
			{
				values = null;
				row = data.CurrentRow;
			}
			else
			{
				values = data.PreviousRow.ReportItems.Values;
				row = data.PreviousRow;
			}
			data.Summary = ParseSummaries(new PointF(0f, 0f), row, values );
		}

		/// <summary>
		/// When the row defines no block summaries, BlockSummary is left unchanged, and the
		/// following AddBlockSummaries still places the last one built.
		/// </summary>
		private void CreateDataItemBlockSummaries(PointF offset, StateDataF data )
		{
			ReportItemList dummyDataItemBlockSummary = new ReportItemList();
			ReportItemList.ValueList values = null;
			if (data.CurrentRow == null )
			{
				return;
			}

			if (data.CurrentRow.DataItemBlockSummaries == null )
			{
				return;
			}
			if ( data.PreviousRow == null )
			{
				values = null;
			}
			else
			{
				values = data.PreviousRow.ReportItems.BlockSummaryValues;
			}
			data.BlockSummary = ParseBlockSummaries(new PointF(0f, 0f), data.CurrentRow, values );
		}

		/// <summary>
		/// Places each header whose presence matches the page number. For a bottom-aligned row the
		/// offset is reset so the header sits just above the measured group. The offset then
		/// advances by the header height plus the header's own Y location, and a fixed data height
		/// is extended by the header height.
		/// </summary>
		private void CreateDataItemHeaders(PointF offset, StateDataF data)
		{
			ReportItemList dummyDataItemheader = null;
			SizeF dataItemHeaderSize = new SizeF();
			if (data.CurrentRow == null || data.CurrentRow.DataItemHeaders == null )
			{
				return;
			}
			foreach ( DataItemHeader dataItemHeader in data.CurrentRow.DataItemHeaders)
			{
				if ( dataItemHeader.Presence == DataItemHeader.Presences.AllPages 
					|| ( dataItemHeader.Presence == DataItemHeader.Presences.FirstPage && data.PageNumber == 1) 
					|| ( dataItemHeader.Presence == DataItemHeader.Presences.NextPages && data.PageNumber > 1))
				{
					dummyDataItemheader = new ReportItemList();
					dataItemHeaderSize = dataItemHeader.CreateReportItems(new PointF(0f, 0f), dummyDataItemheader, data.CurrentRow.BlockSummaryKeyValues);
					if ( data.CurrentRow.Align == AlignedContainerItem.Alignments.Bottom)
					{
						data.YOffset = data.Height - ( data.RequiredHeight + dataItemHeaderSize.Height);
					}
					AddToPage(new PointF(offset.X, offset.Y + data.YOffset), dummyDataItemheader);
					data.YOffset += dataItemHeaderSize.Height + dataItemHeader.Location.Y;
					if (data.DataHeightEnabled)
					{
						data.Height += dataItemHeaderSize.Height;
					}
				}
			}
		}

		/// <summary>
		/// Uses the same presence rules as CreateDataItemHeaders without placing anything. It
		/// returns the height of the last header that applies, not a sum.
		/// </summary>
		private static float MeasureItemHeaders(StateDataF data, DataSetRow row )
		{
			ReportItemList dummyDataItemheader = null;
			float height = 0;

			if (row == null || row.DataItemHeaders == null )
			{
				return 0f;
			}
			foreach ( DataItemHeader dataItemHeader in row.DataItemHeaders)
			{
				if ( dataItemHeader.Presence == DataItemHeader.Presences.AllPages 
					|| ( dataItemHeader.Presence == DataItemHeader.Presences.FirstPage && data.PageNumber == 1)
					|| ( dataItemHeader.Presence == DataItemHeader.Presences.NextPages && data.PageNumber > 1))
				{
					dummyDataItemheader = new ReportItemList();
					height = dataItemHeader.CreateReportItems(new PointF(0f, 0f), dummyDataItemheader, row.BlockSummaryKeyValues).Height;
				}
			}
			return height;
		}

		/// <summary>
		/// Runs every Header child on the new page with a zero offset, independent of the running
		/// YOffset.
		/// </summary>
		private float ParseHeaders(PointF offset)
		{
			Header header = null;

			foreach ( Base child in Items )
			{
				if (child is Header)
				{
					header = (Header)child;
					header.ParseReport(offset);
				}
			}

			return 0;
		}

		private void AddToPage(PointF offset, DataSetRow row)
		{
			int i = 0;
			ReportItem reportItem = null;

			// Each item's Location is shifted in place by the offset before it is added to the
			// active page, so the row's items end up in page coordinates.
			for (i = 0; i < row.ReportItems.Count(); i++)
			{
				reportItem = row.ReportItems[i];
				reportItem.Location = new PointF(reportItem.Location.X + offset.X,
					reportItem.Location.Y + offset.Y);
				_report.ActivePage.ReportItems.Add(reportItem);
			}
		}

		private void AddToPage(PointF offset, ReportItemList itemList)
		{
			int i = 0;
			ReportItem reportItem = null;

			for (i = 0; i < itemList.Count(); i++)
			{
				reportItem = itemList[i];
				reportItem.Location = new PointF(reportItem.Location.X + offset.X,
					reportItem.Location.Y + offset.Y);
				_report.ActivePage.ReportItems.Add( reportItem );
			}
		}

		/// <summary>
		/// Convenience overload that builds a band without inherited values.
		/// </summary>
		private DataSetRow ParsePageBreak(PointF offset, PageBreak.PageBreakTypes type, DataSetRow row)
		{
			return ParsePageBreak(offset, type, row, null );
		}
		private DataSetRow ParsePageBreak(PointF offset, PageBreak.PageBreakTypes type, DataSetRow row, ReportItemList.ValueList values)
		{
			PageBreak pageBreak = null;
			DataSetRow dummyDataSetRow = new DataSetRow(DataSetId);

			// Previous-row values are attached before the items are created, so the band's items
			// can resolve against them.
			if (values != null)
			{
				dummyDataSetRow.ReportItems.Values.Add(values);
			}

			switch ( type )
			{
				case PageBreak.PageBreakTypes.PageStart:
					pageBreak = row.PageBreakStart;
					break;
				case PageBreak.PageBreakTypes.PageEnd:
					pageBreak = row.PageBreakEnd;
					break;
			}
			if (pageBreak != null)
			{
				dummyDataSetRow.Size = pageBreak.CreateReportItems(offset, dummyDataSetRow.ReportItems, null );
				return dummyDataSetRow;
			}
			else
			{
				// A row without that band yields an empty row rather than null, so callers can
				// read Size and place it without checks.
				return new DataSetRow(DataSetId);
			}
		}

		private DataSetRow ParseSummaries(PointF offset, DataSetRow row, ReportItemList.ValueList values)
		{
			DataSetRow dummyDataSetRow = new DataSetRow(DataSetId);

			if (values != null)
			{
				dummyDataSetRow.ReportItems.Values.Add(values);
			}
			// When the report carries a data object it is passed to each summary; otherwise the
			// overload without it is used. The row's size is merged with each summary's size
			// through MaximumSize.
			if (_report.DataObject != null)
			{
				foreach ( DataItemSummary dataItemSummary in row.DataItemSummaries)
				{
					dummyDataSetRow.Size = MaximumSize(dummyDataSetRow.Size, dataItemSummary.CreateReportItems(offset, dummyDataSetRow.ReportItems, _report.DataObject, null));
				}
			}
			else
			{
				foreach (DataItemSummary dataItemSummary in row.DataItemSummaries)
				{
					dummyDataSetRow.Size = MaximumSize(dummyDataSetRow.Size, dataItemSummary.CreateReportItems(offset, dummyDataSetRow.ReportItems, null));
				}
			}
			return dummyDataSetRow;
		}

		/// <summary>
		/// Same as ParseSummaries, but with block-summary definitions and the row's block key
		/// values, which scope each summary to its block.
		/// </summary>
		private DataSetRow ParseBlockSummaries( PointF offset, DataSetRow row, ReportItemList.ValueList values)
		{
			DataSetRow dummyDataSetRow = new DataSetRow(DataSetId);

			if (values != null)
			{
				dummyDataSetRow.ReportItems.Values.Add( values );
			}
			if (_report.DataObject != null)
			{
				foreach (DataItemBlockSummary dataItemBlockSummary in row.DataItemBlockSummaries)
				{
					dummyDataSetRow.Size = MaximumSize(dummyDataSetRow.Size, dataItemBlockSummary.CreateReportItems(offset, dummyDataSetRow.ReportItems, _report.DataObject, row.BlockSummaryKeyValues));
				}
			}
			else
			{
				foreach (DataItemBlockSummary dataItemBlockSummary in row.DataItemBlockSummaries)
				{
					dummyDataSetRow.Size = MaximumSize(dummyDataSetRow.Size, dataItemBlockSummary.CreateReportItems(offset, dummyDataSetRow.ReportItems, row.BlockSummaryKeyValues));
				}
			}
			return dummyDataSetRow;
		}

		#endregion

		#region text methods

		/// <summary>
		/// Converts to text.
		/// </summary>
		public override Size ParseText(Point offset)
		{	
			Size size = new Size();
			// Mirrors ParseReport using integer coordinates for text output.
			size = base.ParseText(offset);
		
			offset = AdjustOffset(offset);
			return MaximumSize(size, ParseDataSet(offset));
		}

		private Size ParseDataSet(Point offset)
		{
			ParseDataItems(offset);
			return new Size(0f, 0f);
		}

		/// <summary>
		/// Text counterpart of the PDF row loop. It handles page breaks and header changes, but no
		/// summaries or block summaries, and does not react to NewPageForFirstItem. Page-break
		/// bands are built and placed in one step here.
		/// </summary>
		private float ParseDataItems(Point offset)
		{
			StateData data = new StateData();
			DataItem item = null;

			foreach ( Base child in Items)
			{
				if (child is DataItem)
				{
					item = (DataItem)child;
					data.Rows.AddRange(item.ParseTextDataItem() );
				}
			}

			data.PreviousRow = null;
			data.PageNumber = 0;
			if (data.Rows.Count > 0)
			{
				data.CurrentRow = (DataSetRow)data.Rows[0];
			}
			CreateNewPage(data);
			CalculateHeight(data);
			CreateDataItemHeaders(offset, data);
			CreatePageBreaks(offset, data, true);
			data.Index = 0;
			while (data.Index < data.Rows.Count)
			{
				data.CurrentRow = (DataSetRow)data.Rows[data.Index];
				data.IsLastRow = data.Index == data.Rows.Count - 1;
				if ( PageBreakRequired(data) )
				{
					CreatePageBreaks(offset, data, false);
					CreateNewPage(data);
					CalculateHeight(data);
					CreateDataItemHeaders(offset, data);
					// The opening band for the new page is placed after the data item headers.
					CreatePageBreaks(offset, data, true);
				}
				else if( data.PreviousRow != null && data.CurrentRow.DataItemId.ToString()!= data.PreviousRow.DataItemId.ToString())
				{
					CalculateHeight(data);
					CreateDataItemHeaders(offset, data);
				}
				AddRow(offset, data);
				data.PreviousRow = data.CurrentRow;
				data.Index ++;
			} //while
			// Closes the final page; the end band is skipped because the last row has been
			// reached.
			CreatePageBreaks(offset, data, false);

			return 0;
		}

		private void CalculateHeight(StateData data)
		{
			if (data.CurrentRow != null)
			{
				if (data.PageNumber == 1 & data.CurrentRow.DataHeightFirstPage != 0) 
				{
					data.DataHeight = Convert.ToInt32(data.CurrentRow.DataHeightFirstPage);
					data.Height = data.DataHeight;
					data.DataHeightEnabled = true;
					return;
				}
				else if (data.PageNumber > 1 & data.CurrentRow.DataHeightNextPages != 0) 
				{
					data.DataHeight = Convert.ToInt32(data.CurrentRow.DataHeightNextPages);
					data.Height = data.DataHeight;
					data.DataHeightEnabled = true;
					return;
				}
				else if (data.CurrentRow.DataHeight != 0) 
				{
					data.DataHeight = Convert.ToInt32(data.CurrentRow.DataHeight);
					data.Height = data.DataHeight;
					data.DataHeightEnabled = true;
					return;
				}
			} //if
			data.Height = Convert.ToInt32(Size.Height);
			data.DataHeight = 0;
			data.DataHeightEnabled = false;
		}

		private void AddRow(Point offset, StateData data)
		{
			switch (data.CurrentRow.Align)
			{
				case AlignedContainerItem.Alignments.Middle: 
					// Integer division: a height of 501 and a row of 100 give 200.
					data.YOffset = (data.Height-(int)data.CurrentRow.Size.Height)/2;
					break;
				case AlignedContainerItem.Alignments.Bottom: 
					data.YOffset = data.Height - data.RequiredHeight;
					break;
				case AlignedContainerItem.Alignments.Top: 
					break;
			}

			AddToPage(new Point(offset.X, offset.Y + data.YOffset), data.CurrentRow);
			data.RowsOnPage++;
			data.YOffset += Convert.ToInt32(data.CurrentRow.Size.Height);
		}

		private static bool PageBreakRequired(StateData data)
		{
			data.RequiredHeight = GetRequiredHeight(data);

			if (data.RowsOnPage == 0) 
			{
				return false;
			}
			if ( data.CurrentRow.NewPage) 
			{
				return true;
			}
			else if (data.IsLastRow ) //die laatste op de pagina....
			{
				if ((data.YOffset + data.RequiredHeight) > data.Height)
				{
					return true;
				}
			}
			else if ( (data.YOffset + data.RequiredHeight) > (data.Height - data.PageBreakEnd.Size.Height) )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Integer version of GetRequiredHeight that ignores data item headers; it only sums the
		/// current row and the following run of bottom-aligned or new-page rows.
		/// </summary>
		private static int GetRequiredHeight(StateData data)
		{
			DataSetRow nextRow = null;
			int height = 0;
			int itemId = 0;

			height = Convert.ToInt32(data.CurrentRow.Size.Height);
			if ( data.IsLastRow ) 
			{
				return height;
			}

			for ( itemId = data.Index +1; itemId < data.Rows.Count; itemId ++)
			{
				nextRow = (DataSetRow)data.Rows[itemId];
				if ( ( nextRow.Align != AlignedContainerItem.Alignments.Bottom) & !nextRow.NewPage)
				{
					return height;
				}
				height += Convert.ToInt32(nextRow.Size.Height);
			}
			return height;
		}

		private void CreateNewPage(StateData data)
		{
			AddPage(data.PageNumber);
			ParseHeaders(new Point(0, 0));
			data.YOffset = 0; 
			data.RowsOnPage = 0;
			data.PageNumber ++;
		}
 
		/// <summary>
		/// Combines building and placing bands. On page 1 both bands are built without values so
		/// the first break check has an end band to measure. With start set, on later pages the
		/// opening band is rebuilt from the previous row and placed. Without start, the closing
		/// band is rebuilt and placed unless the current row is last.
		/// </summary>
		private void CreatePageBreaks(Point offset, StateData data, bool start)
		{
			if (data.CurrentRow == null )
			{
				return;
			}
			if (data.PageNumber == 1 & data.Rows.Count > 0)
			{
				data.PageBreakStart	= ParsePageBreak(new Point(0, 0), PageBreak.PageBreakTypes.PageStart,
														data.CurrentRow);
				data.PageBreakEnd	= ParsePageBreak(new Point(0, 0), PageBreak.PageBreakTypes.PageEnd,
														data.CurrentRow);
			}
			if (start & data.PageNumber > 1 )
			{
				data.PageBreakStart	= ParsePageBreak(new Point(0, 0), PageBreak.PageBreakTypes.PageStart,
														data.CurrentRow,  data.PreviousRow.ReportItems.Values );
				AddToPage(new Point(offset.X, offset.Y + data.YOffset), data.PageBreakStart);
				data.YOffset += Convert.ToInt32(data.PageBreakStart.Size.Height);
			}
			if (!start & !data.IsLastRow)
			{
				data.PageBreakEnd	= ParsePageBreak(new Point(0, 0), PageBreak.PageBreakTypes.PageEnd,
														data.CurrentRow, data.PreviousRow.ReportItems.Values);
				AddToPage(new Point(offset.X, offset.Y + data.YOffset), data.PageBreakEnd);
				data.YOffset += Convert.ToInt32(data.PageBreakEnd.Size.Height);
			}
		}

		/// <summary>
		/// Text counterpart of the PDF header placement. The offset advances only by the header
		/// height, truncated to whole units.
		/// </summary>
		private void CreateDataItemHeaders(Point offset, StateData data)
		{
			ReportItemList dummyDataItemheader = null;
			Size dataItemHeaderSize = new Size();
			if (data.CurrentRow == null || data.CurrentRow.DataItemHeaders == null )
			{
				return;
			}
			foreach ( DataItemHeader dataItemHeader in data.CurrentRow.DataItemHeaders)
			{
				if ( dataItemHeader.Presence == DataItemHeader.Presences.AllPages 
					|| ( dataItemHeader.Presence == DataItemHeader.Presences.FirstPage && data.PageNumber == 1) 
					|| ( dataItemHeader.Presence == DataItemHeader.Presences.NextPages && data.PageNumber > 1))
				{
					dummyDataItemheader = new ReportItemList();
					dataItemHeaderSize = dataItemHeader.CreateTextItems(new Point(0, 0), dummyDataItemheader, data.CurrentRow.BlockSummaryKeyValues);
					if ( data.CurrentRow.Align == AlignedContainerItem.Alignments.Bottom)
					{
						data.YOffset = (int)(data.Height - ( data.RequiredHeight + dataItemHeaderSize.Height));
					}
					AddToPage(new Point(offset.X, offset.Y + data.YOffset), dummyDataItemheader);
					data.YOffset += (int)(dataItemHeaderSize.Height);
					if (data.DataHeightEnabled)
					{
						data.Height += (int)(dataItemHeaderSize.Height);
					}
				}
			}
		}
		
		
		private float ParseHeaders(Point offset)
		{
			Header header = null;

			foreach ( Base child in Items )
			{
				if (child is Header)
				{
					header = (Header)child;
					header.ParseText(offset);
				}
			}

			return 0f;
		}


		private void AddToPage(Point offset, DataSetRow row)
		{
			int i = 0;
			ReportItem reportItem = null;

			for (i = 0; i < row.ReportItems.Count(); i++)
			{
				reportItem = row.ReportItems[i];
				// Text positions are still stored as PointF, built from the integer offset.
				reportItem.Location = new PointF((float)(reportItem.Location.X + offset.X), (float)(reportItem.Location.Y + offset.Y));
				_report.ActivePage.ReportItems.Add(reportItem);
			}
		}

		private void AddToPage(Point offset, ReportItemList itemList)
		{
			int i = 0;
			ReportItem reportItem = null;

			for (i = 0; i < itemList.Count(); i++)
			{
				reportItem = itemList[i];
				reportItem.Location = new PointF((float)(reportItem.Location.X + offset.X), (float)(reportItem.Location.Y + offset.Y));
				_report.ActivePage.ReportItems.Add( reportItem );
			}
		}

		private DataSetRow ParsePageBreak(Point offset, PageBreak.PageBreakTypes type, DataSetRow row)
		{
			return ParsePageBreak(offset, type, row, null );
		}

		/// <summary>
		/// Same as the PDF overload, but items come from CreateTextItems and the returned size is
		/// cast to SizeF.
		/// </summary>
		private DataSetRow ParsePageBreak(Point offset, PageBreak.PageBreakTypes type, DataSetRow row, ReportItemList.ValueList values)
		{
			PageBreak pageBreak = null;
			DataSetRow dummyDataSetRow = new DataSetRow(DataSetId);

			if (values != null)
			{
				dummyDataSetRow.ReportItems.Values.Add( values );
			}
			switch ( type )
			{
				case PageBreak.PageBreakTypes.PageStart:
					pageBreak = row.PageBreakStart;
					break;
				case PageBreak.PageBreakTypes.PageEnd:
					pageBreak = row.PageBreakEnd;
					break;
			}
			if (pageBreak != null)
			{
				dummyDataSetRow.Size = (SizeF)pageBreak.CreateTextItems(offset, dummyDataSetRow.ReportItems, null );
				return dummyDataSetRow;
			}
			else
			{
				return new DataSetRow(DataSetId);
			}
		}

		#endregion

		/// <summary>
		/// Returns the first Header among the item's direct children, or null when it has none.
		/// </summary>
		private static Header FindHeader(DataItem item)
		{
			foreach ( Base child in item.Items )
			{
				if (child is Header)
				{
					return (Header)child;
				}
			}
			return null;
		}

		/// <summary>
		/// Recursively adds the heights of this row and of the following rows while both this row
		/// and the next are bottom-aligned, plus 0.01 per row. LastRow is set true when the chain
		/// reaches the final row and false when it stops earlier. For example, two bottom rows of
		/// 10 and 20 starting at index 0 give 30.02, with LastRow true.
		/// </summary>
		private static float GetNeededHeight(int i, DataSetRow thisrow, System.Collections.ArrayList rows, ref bool LastRow)
		{
			DataSetRow nextrow = null;
			if ( rows.Count <= ( i + 1)) 
			{
				LastRow = true; //error voorkomen.
				return thisrow.Size.Height + Convert.ToSingle(0.01);
			}
			 
			nextrow = (DataSetRow)rows[i + 1];
			if (!(thisrow.Align == AlignedContainerItem.Alignments.Bottom) 
				| !(nextrow.Align == AlignedContainerItem.Alignments.Bottom))
			{
				LastRow = false;
				return thisrow.Size.Height + Convert.ToSingle(0.01);
			}
			else
			{
				return thisrow.Size.Height + GetNeededHeight(i + 1, nextrow, rows, ref LastRow) + Convert.ToSingle(0.01);
			}
		}

	}
}
