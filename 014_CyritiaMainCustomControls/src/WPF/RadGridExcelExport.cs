/*
 * Exports the rows of a Telerik RadGridView into a single worksheet and opens it in Excel, with a
 * progress dialog shown throughout. Each exported column is written top to bottom: a bold header
 * in row 1, one cell per grid item from row 2, then an optional aggregate cell under the last
 * item. The aggregate for each column is built up by Sum in the shared _sumForColumns list while
 * that column's cells are written. Cancelling in the dialog stops the export between columns and
 * skips opening Excel.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.GridColumns;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Common.ProgressBar;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.ExcelExporter.Data;
using Cyritia.Main.Utility.ExcelExporter.Exporters;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Data;
using Telerik.Windows.Controls;

namespace Cyritia.Main.CustomControls.WPF {
	public class RadGridExcelExport : IRadGridExcelExport {
		private readonly IProgressBarDialog _progressBarDialog;
		private readonly IMessageboxDialogService _messageboxDialogService;
		public RadGridExcelExport(IProgressBarDialog progressBarDialog, IMessageboxDialogService messageboxDialogService) {
			_progressBarDialog = progressBarDialog;
			_messageboxDialogService = messageboxDialogService;
		}
		/// <summary>
		/// Running aggregate per exported column, indexed by col - 1; ExportToExcel replaces it at
		/// the start of every export.
		/// </summary>
		private List<Decimal> _sumForColumns = new List<Decimal>();

		/// <summary>
		/// Anything that is not a RadGridView is ignored silently, and no dialog is shown.
		/// </summary>
		public void ExportToExcel(object radGridView) {
			var grid = radGridView as RadGridView;
			if (grid == null) {
				return;
			}

			List<GridViewColumnData> columns = RadGridViewUtils.GetColumns(grid);

			var exporter = new AutomationExporter(CyritiaLoggerCommon.Default);
			var workbook = new Workbook();
			var worksheet = new Worksheet();

			_progressBarDialog.ResetValues();
			// The maximum is the item count, so the dialog reaches its end once per item rather
			// than once per cell.
			_progressBarDialog.MaxValue = grid.Items.Count;
			_progressBarDialog.Caption = TerminologyProvider.GetTerminology("ORD_TXT_ExportingToExcel");
			_progressBarDialog.Show(false);

			worksheet.AutoFitColumns = true;
			worksheet.AutoFitColStart = 1;

			// col advances only for exported columns, so skipped image columns leave no empty
			// column in the sheet.
			int col = 1;
			var totalCount = 0;
			GridViewColumnData[] columnsNoImage = columns.ToArray();
			_sumForColumns = new List<Decimal>();

			foreach (GridViewColumnData column in columnsNoImage) {
				if (_progressBarDialog.UserCancelled) {
					break;
				}

				// Not exporting image columns
				if (column.DisplayColumnType == GridViewColumnData.ColumnTypes.TemplatedImage && (column.Name != "ADR_APA_From_Image") && (column.Name != "ADR_APA_To_Image")) {
					continue;
				}

				// Header
				worksheet.AddCell(1, col, column.Header?.Value, StylesContainer.TextBold);

				// Content
				var row = 2;
				// Adding exactly one entry per exported column keeps _sumForColumns[col - 1]
				// aligned with the current sheet column.
				_sumForColumns.Add(0);
				foreach (object item in grid.Items) {
					object value = null;
					object valueNotFormated = null;
					// With 3 exported columns and 4 items, the 12 cells hit totalCount 0, 3, 6 and
					// 9, giving 4 increments, which matches MaxValue.
					if (totalCount % columns.Count == 0) {
						_progressBarDialog.Value++;
					}

					if (!string.IsNullOrEmpty(column.AlternativeValue?.Binding)) {
						value = item.GetObjectData(column.AlternativeValue.Binding);
					}
					else {
						value = item.GetObjectData(column.DisplayValue.Binding);
					}
					// The converted copy is written for the general and NodaTime cases, while the
					// raw value is used for numeric and date control types and for Sum.
					valueNotFormated = value;
					//converter for the cell
					if (column.DisplayValue?.Converter != null) {
						IValueConverter converter = ConverterUtil.GetConverter(column.DisplayValue?.Converter);
						if (converter != null) {
							valueNotFormated = converter.Convert(valueNotFormated, null, null, null);
						}
					}

					// Aggregation uses the raw bound value, before any converter is applied.
					Sum(value, column, col);
					if (column.ControlType == BindingInfo.ControlTypes.DecimalTextBox || column.ControlType == BindingInfo.ControlTypes.Date
						|| column.ControlType == BindingInfo.ControlTypes.Time || column.ControlType == BindingInfo.ControlTypes.DateTime) {
						if (column.ControlType == BindingInfo.ControlTypes.DecimalTextBox) {
							worksheet.AddCell(row, col, value, StylesContainer.DecimalNumber);
						}
						else {
							if (column.ControlType == BindingInfo.ControlTypes.Date) {
								if (value is NodaTime.LocalDate) {
									NodaTime.LocalDate localDate = (NodaTime.LocalDate)value;
									DateTime date = localDate.ToDateTime();
									date = date.Date;
									// Excel stores dates as OLE Automation serial numbers, and the
									// time part was dropped just above, so the Date style shows
									// only the day.
									value = date.ToOADate();
								}
								else if (value != null) {
									// Any non-null value that is not a LocalDate is cast to
									// DateTime here.
									DateTime date = (DateTime)value;
									date = date.Date;
									value = date.ToOADate();
								}

								worksheet.AddCell(row, col, value, StylesContainer.Date);
							}
							else {
								if (column.ControlType == BindingInfo.ControlTypes.Time) {                                    
                                    if (column.DisplayValue.Converter != null) {
										IValueConverter timeConverter = ConverterUtil.GetConverter(column.DisplayValue.Converter);
										if (timeConverter != null) {
											// Time cells are written as converter output formatted
											// with the current culture, not as numbers.
											value = timeConverter.Convert(value, typeof(string), null, CultureInfo.CurrentCulture);
										}
                                    }
									worksheet.AddCell(row, col, value, StylesContainer.Time);
								}
								else {
									if (column.ControlType == BindingInfo.ControlTypes.DateTime) {
										worksheet.AddCell(row, col, value, StylesContainer.DateTime);
									}
								}
							}
						}
					}
					else if (value is decimal || value is double) {
						worksheet.AddCell(row, col, value, StylesContainer.DecimalNumber);
					}
					else if (value is int intValue) {
						worksheet.AddCell(row, col, value, StylesContainer.General);
					}
					else if (value is DateTime) {
						// For a DateTime cell, the converted value is written while the style
						// still comes from the raw value's type.
						worksheet.AddCell(row, col, valueNotFormated, StylesContainer.DateTime);
					}
					else if (value is NodaTime.LocalDate date) {
						worksheet.AddCell(row, col, valueNotFormated, StylesContainer.Date);
					}
					else if (value is NodaTime.LocalTime time) {
						worksheet.AddCell(row, col, valueNotFormated, StylesContainer.Time);
					}
					else {
						worksheet.AddCell(row, col, valueNotFormated, StylesContainer.General);
					}

					totalCount++;
					row++;
				}

				// A total of zero or less is not written, so a Sum column totalling -5 gets no
				// aggregate row.
				if (_sumForColumns[col - 1] > 0) {
					//sum row
					switch (column.AggregateFunctionSourceFieldType) {
						case GridViewColumnData.AggregateFunctionSourceFieldTypes.AsIs:
							worksheet.AddCell(row, col, _sumForColumns[col - 1], StylesContainer.General);
							break;
						case GridViewColumnData.AggregateFunctionSourceFieldTypes.Decimal:
							worksheet.AddCell(row, col, _sumForColumns[col - 1], StylesContainer.DecimalNumber);
							break;
						default:
							worksheet.AddCell(row, col, _sumForColumns[col - 1], StylesContainer.Any);
							break;
					}
				}

				col++;
			}

			workbook.AddWorksheet(worksheet);

			// The worksheet is already built at this point, but a cancelled export closes the
			// dialog without opening Excel.
			if (_progressBarDialog.UserCancelled) {
				_progressBarDialog.Close();
				return;
			}

			_progressBarDialog.Message = TerminologyProvider.GetTerminology("ORD_TXT_OpenDataInExcel");
			// The progress bar is reset for the single step of handing the workbook to Excel.
			_progressBarDialog.SetValue(0, 1);
			try {
				exporter.OpenInExcel(workbook);
			}
			catch (COMException ex) {
				// A COMException while opening Excel is logged, and a message then tells the user
				// to check the Excel installation. The dialog is still closed afterwards.
				Util.LogError(ex, true);
				_messageboxDialogService.Show(TerminologyProvider.GetTerminology("COMMON_TXT_ErrorOpeningCheckExcelInstalled"), TerminologyProvider.GetTerminology("COMMON_CAP_OpeningExcelError"),
					MyMessageBoxButton.OK, MyMessageBoxImage.Error);
			}
			_progressBarDialog.Close();
		}

		/// <summary>
		/// Count adds one for each non-null value. Sum parses the value's text with the current
		/// culture and skips text that cannot be parsed. Any other aggregate type leaves the entry
		/// unchanged.
		/// </summary>
		private void Sum(object value, GridViewColumnData column, int col) {
			Decimal dValue;
			switch (column.AggregateFunctionType) {
				case GridViewColumnData.AggregateFunctionTypes.Count:
					if (value != null) {
						_sumForColumns[col - 1]++;
					}
					break;
				case GridViewColumnData.AggregateFunctionTypes.Sum:
					// A decimal such as 12.5 prints and parses in the same culture, so it
					// round-trips and adds 12.5.
					if (value != null && Decimal.TryParse(value.ToString(), out dValue)) {
						_sumForColumns[col - 1] += dValue;
					}
					break;
				default:
					break;
			}
		}
	}
}
