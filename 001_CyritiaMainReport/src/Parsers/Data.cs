/*
 * Builds the text of one report element from the comma-separated parts in _name, then hands that
 * text to the base class, either as a drawn report item or as text output. Quoted parts are
 * literal text, and a lone "'" part is a comma delimiter. Parts starting with '@' read back
 * running values from the item list. Plain field names or arithmetic expressions are evaluated
 * against the current record. Each public overload lets the base class lay out its part first,
 * shifts the offset, and merges both sizes with MaximumSize. Plain field values are also added to
 * the item list's totals and block-summary values unless ExcludeFromTotal is set, and formatting
 * draws on the quote, format, substring, culture, office and currency settings together with the
 * shared ICache.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using NodaTime;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using Cyritia.Main.Utility;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Report.Parsers
{
    public partial class Data : TextItem
    {
        /// <summary>
        /// Operator codes start at 1, so a fresh link holds 0, which no branch of CalculateContents
        /// treats as an operator; the last link of a chain keeps 0 unless the expression ends with
        /// an operator.
        /// </summary>
        private enum ArithMethods
        {
            Addition = 1,
            Subtraction = 2,
            Multiplication = 3,
            Division = 4
        }

        /// <summary>
        /// One operand of an expression chain; method is the operator joining this Value to the
        /// next link, not to the one before it.
        /// </summary>
        private class CalcLink
        {
            public double Value;
            public ArithMethods method;
        }

        /// <summary>
        /// Used only by the price and tax formats, for the office list and the currency lookup.
        /// </summary>
        protected readonly ICache _cache;

        public bool ExcludeFromTotal { get; set; }

        public Data(ICache cache, Report report)
            : base(report)
        {
            _cache = cache;
        }

        public Data(ICache cache, Report report, Base parseParent, XmlNode n)
            : this(cache, report)
        {
            _cache = cache;
            ParseXML(parseParent, n);
        }

        /// <summary>
        /// Base parsing runs first, then the excludefromtotal flag is read, defaulting to false
        /// when the node lacks it.
        /// </summary>
        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);
            ExcludeFromTotal = GetNodeValueOrDefault(n, "excludefromtotal", false);
            return true;
        }

        /// <summary>
        /// Draw path with no record: the base class lays out its part first, the offset is adjusted
        /// for this element, and the two sizes are merged with MaximumSize.
        /// </summary>
        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = new SizeF();
            size = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateDataItem(offset, itemList));
        }

        /// <summary>
        /// Per-record draw path, in the same order as the overload above, but the data text is
        /// built from obj and the block-summary values.
        /// </summary>
        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = new SizeF();
            size = base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateDataItem(offset, itemList, obj, blockSummaryKeyValues));
        }

        /// <summary>
        /// Without a record, only delimiters, quoted literals and '@' parts produce text; plain
        /// field names and expressions are skipped because there is no record to read them from,
        /// and the text is drawn with a null record.
        /// </summary>
        private SizeF CreateDataItem(PointF offset, ReportItemList itemList)
        {
            string[] items = null;
            string item = null;
            string itemsWithNoComma = null;
            string previous = null;
            object value = null;
            string Aquot;
            string Zquot;


            // データがない場合は何もしない！
            if (_name.Trim() == "")
            {
                SizeF tempSize = new SizeF();
                tempSize.Height = 0;
                tempSize.Width = 0;
                return tempSize;
            }

            itemsWithNoComma = "";

            items = SplitStringByCommaDelimiter(_name);

            for (int i = 0; (i <= (items.Length - 1)); i++)
            {
                item = items[i];

                // Quote marks are chosen by part index, so the i-th entry of _quot applies to the
                // i-th part, delimiter parts included.
                if (_quot != "")
                {
                    GetQuot(i, out Aquot, out Zquot);
                }
                else
                {
                    Aquot = "";
                    Zquot = "";
                }

                // カンマデリミタはカンマだけを表示
                if (item == "'" && previous != "'")
                {
                    // Only the first of consecutive "'" parts adds a comma; a second one right
                    // after adds nothing because previous is already "'".
                    itemsWithNoComma = itemsWithNoComma + ",";
                }
                // テキストを表示
                else if (item.StartsWith('\'') && item != "'")
                {
                    // Drops the first and last characters, so "'Total: '" becomes "Total: "; the
                    // part is taken to end with a quote.
                    itemsWithNoComma = itemsWithNoComma + Aquot + item.Substring(1, item.Length - 2) + Zquot;
                }
                // フィールドを表示
                else if (item.StartsWith('@'))
                {
                    // Reads back what UpdateValue stored in itemList.Values under the same name,
                    // so the part shows figures collected from records rather than a field of a
                    // record.
                    value = itemList.Values.GetValue(item.Substring(1));

                    if (_format != "")
                    {
                        itemsWithNoComma = itemsWithNoComma + Aquot + FormatString(value) + Zquot;
                    }
                    else
                    {
                        // Without a format the value is shown whole, not cut by the start and end
                        // indexes as in the per-record paths.
                        itemsWithNoComma = itemsWithNoComma + Aquot + System.Convert.ToString(value) + Zquot;
                    }
                }
                previous = item;
            }

            return CreateReportItemText(itemsWithNoComma, offset, null, itemList);
        }

        ///============================================================================
        /// <summary>フィールドの値をテキスト表示
        /// </summary>
        ///============================================================================
        private SizeF CreateDataItem(PointF offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            string[] items = null;
            string item = null;
            string itemsWithNoComma = null;
            string previous = null;
            object value = null;
            int i = 0;
            int formatIndex = 0;
            string Aquot;
            string Zquot;

            // データがない場合は何もしない！
            if (_name.Trim() == "")
            {
                SizeF tempSize = new SizeF();
                tempSize.Height = 0;
                tempSize.Width = 0;
                return tempSize;
            }

            //フィールド値チェック
            string[] fields = SplitStringByCommaDelimiter(_condition);
            // A condition with fewer than two entries is one test for the whole record, and a
            // failure returns a zero size before anything is built; with two or more entries, each
            // part index is tested on its own further down.
            if (fields.Length < 2)
            {
                if (!CheckCondition(obj))
                {
                    SizeF tempSize = new SizeF();
                    tempSize.Height = 0;
                    tempSize.Width = 0;
                    return tempSize;
                }
            }

            itemsWithNoComma = "";

            items = SplitStringByCommaDelimiter(_name);

            for (i = 0; (i <= (items.Length - 1)); i++)
            {
                item = items[i];
                // Each part is built here first so that the end of the loop can drop it when its
                // index condition fails.
                string itemsWithNoCommaTemp = "";

                if (_quot != "")
                {
                    GetQuot(i, out Aquot, out Zquot);
                }
                else
                {
                    Aquot = "";
                    Zquot = "";
                }

                // カンマデリミタはカンマだけを表示
                if (item == "'" && previous != "'")
                {
                    itemsWithNoCommaTemp = ",";
                }
                else if (item.StartsWith('\'') && item != "'")
                {
                    itemsWithNoCommaTemp = Aquot + item.Substring(1, item.Length - 2) + Zquot;
                }
                // フィールドを表示
                else if (item.StartsWith('@'))
                {
                    value = itemList.Values.GetValue(item.Substring(1));

                    if (_format != "")
                    {
                        itemsWithNoCommaTemp = Aquot + FormatString(obj, value, blockSummaryKeyValues) + Zquot;
                    }
                    else
                    {
                        // Without a format, field values are cut by the start and end index
                        // settings.
                        itemsWithNoCommaTemp = Aquot + GetSubstring(value) + Zquot;
                    }
                }
                //文言を表示
                else if (item != "'")
                {
                    //【機能追加】演算機能が加算
                    bool IsCalc = item.Contains('+') || item.Contains('-') || item.Contains('*') || item.Contains('/');
                    // A text part with surrounding spaces, such as " 'a-b' ", misses the literal
                    // branch above because it does not start with a quote; this check keeps its
                    // '-' from being read as arithmetic.
                    if (IsCalc && item.TrimStart().StartsWith('\'') && item.TrimEnd().EndsWith('\''))
                    {
                        IsCalc = false;
                    }

                    if (!IsCalc)
                    {
                        value = GetValue(obj, item, blockSummaryKeyValues);
                        // Only values from plain field lookups are added to totals; calculated
                        // results never reach UpdateValue.
                        if (fields.Length < 2 || (CheckCondition(obj, i)))
                        {
                            UpdateValue(itemList, value, item);
                        }
                    }
                    else
                    {
                        // A null result, returned when the part is a plain number or the
                        // expression cannot be parsed, makes the raw part text the value, so "100"
                        // is shown through substring handling rather than number formatting.
                        double? dVal = CalculateContents(item, itemList, obj);
                        if (dVal == null)
                        {
                            value = item;
                        }
                        else
                        {
                            value = dVal;
                        }
                    }

                    if (_format != "")
                    {
                        string useFormat;
                        // Example: with _format "'#,0','0.00'" the regex split gives "'#,0" and
                        // "0.00'", and removing quotes leaves "#,0" for the first plain part and
                        // "0.00" for the second; a third plain part falls back to the whole
                        // _format string.
                        if (_format.Contains("','"))
                        {
                            var formatList = QuotedFormatSeparatorRegex().Split(_format);
                            if (formatList != null && formatList.Length > 0 && formatIndex < formatList.Length)
                            {
                                useFormat = formatList[formatIndex].Replace("'", "");
                            }
                            else
                            {
                                useFormat = _format;
                            }

                        }
                        else
                        {
                            useFormat = _format;
                        }

                        itemsWithNoCommaTemp = Aquot + FormatString(obj, value, useFormat, blockSummaryKeyValues) + Zquot;
                    }
                    else
                    {
                        itemsWithNoCommaTemp = Aquot + GetSubstring(value) + Zquot;
                    }

                    // Counts only plain-name and expression parts, so literals, delimiters and '@'
                    // parts do not shift which format applies; it advances even when the part is
                    // later dropped by its condition.
                    formatIndex++;
                }

                previous = item;

                // The part is dropped when its per-index condition fails. Its value is then not
                // added to totals by UpdateValue either.
                if (fields.Length < 2 || (CheckCondition(obj, i)))
                {
                    itemsWithNoComma = itemsWithNoComma + itemsWithNoCommaTemp;
                }
            }

            // A URL that does not start with http is taken as a field name, and that field's value
            // is used for this record.
            string urlSetting = _url;
            if (!string.IsNullOrWhiteSpace(_url) && !_url.StartsWith("http"))
            {
                // The resolved field value must be a string for this cast.
                _url = (string)GetValue(obj, _url);
            }

            var textSize = CreateReportItemText(itemsWithNoComma, offset, obj, itemList);
            // _url is instance state shared by every record, so the setting is put back after
            // drawing; otherwise the next record would use this record's resolved value in place
            // of the field name.
            _url = urlSetting;
            return textSize;
        }

        //【機能追加】演算
        public static double? CalculateContents(string input, ReportItemList itemList, object obj)
        {
            // Evaluates an expression against obj, with multiplication and division before
            // addition and subtraction, each level worked left to right by merging adjacent links.
            // With Price 10, Qty 3 and Tax 5, "Price*Qty+Tax" gives the chain [10 *, 3 +, 5], then
            // [30 +, 5], then [35], and 35 is returned.
            CalcLink p1 = null;
            CalcLink p2 = null;

            double result;

            //【演算前に数値かどうか一応確認】
            if (Util.IsNumeric(input))
            {
                // A plain number, including a signed one such as "-5", is not calculated; null
                // sends the caller back to showing the part text.
                return null;
            }

            //【計算ChainでColcLinkクラスに数値、加算項目を格納するリストを取得】
            ArrayList CalcChain = GetCalcChain(input, obj);

            //【リストに要素がない場合は処理終了】
            if (CalcChain == null || CalcChain.Count == 0)
            {
                // GetCalcChain returns null when parsing throws, for example when the part starts
                // with an operator.
                return null;
            }

            bool isFind;
            int cIndex = 0;

            //【リストに複数の演算要素がある場合】
            while (CalcChain.Count > 1)
            {
                //【処理確認フラグを初期化及び解析カウンタを初期化】
                isFind = false;
                // Each pass merges exactly one pair and restarts from the front, so the chain
                // shrinks by one link per pass until one is left.
                cIndex = 0;

                //【計算リストの要素分だけ繰り返す演算用ループ】
                for (; cIndex <= CalcChain.Count - 2; ++cIndex)
                {
                    //1.2項目が演算記号かを検出する記号チェック
                    p1 = (CalcLink)CalcChain[cIndex];                  // LinkにはRateと変換記号(+*-/)が格納されている
                    p2 = (CalcLink)CalcChain[cIndex + 1];

                    //【乗算判定】
                    if (p1.method == ArithMethods.Multiplication)
                    {
                        //乗算する
                        p1.Value *= p2.Value;
                        // The merged link takes over the right operand's operator so that it stays
                        // joined to whatever followed that operand.
                        p1.method = p2.method;

                        /// 不要な要素を削除する
                        CalcChain.RemoveAt(cIndex + 1);

                        isFind = true;

                        break;
                    }
                    else if (p1.method == ArithMethods.Division)
                    {
                        // Double division by zero gives infinity or NaN rather than an exception.
                        p1.Value /= p2.Value;
                        p1.method = p2.method;

                        CalcChain.RemoveAt(cIndex + 1);

                        isFind = true;

                        break;
                    }
                }

                // Addition and subtraction are only tried when no multiplication or division is
                // left anywhere in the chain, which gives them the lower precedence.
                if (!isFind)
                {
                    cIndex = 0;
                    for (; cIndex <= CalcChain.Count - 2; ++cIndex)
                    {
                        //1.5項目が演算記号かを検出する記号チェック
                        p1 = (CalcLink)CalcChain[cIndex];                  // LinkにはRateと変換記号(+*-/)が格納されている
                        p2 = (CalcLink)CalcChain[cIndex + 1];

                        if (p1.method == ArithMethods.Addition)
                        {
                            /// 加算演算
                            p1.Value += p2.Value;
                            p1.method = p2.method;

                            /// 不要な要素を削除する
                            CalcChain.RemoveAt(cIndex + 1);

                            isFind = true;

                            break;
                        }
                        else if (p1.method == ArithMethods.Subtraction)
                        {
                            /// 減算
                            p1.Value -= p2.Value;
                            p1.method = p2.method;

                            /// 不要な要素を削除する
                            CalcChain.RemoveAt(cIndex + 1);

                            isFind = true;

                            break;
                        }
                    }
                }
            }

            // The single link left in the chain holds the result.
            result = ((CalcLink)CalcChain[0]).Value;
            return result;
        }

        //【機能追加】計算するとき元の文字：数字・項目ArrayListで返却
        private static ArrayList GetCalcChain(string txt, object obj)
        {
            // Splits txt at each '+', '-', '*' or '/' into links; the text before an operator
            // becomes the operand, and the operator is stored on that same link.
            int txti = 0;
            string txtItem = null;
            bool isFlg = false;
            var chain = new ArrayList();
            CalcLink temp = new CalcLink();

            try
            {
                for (txti = 0; txti < txt.Length; txti++)
                {
                    isFlg = true;

                    switch (txt.Substring(txti, 1))
                    {
                        //【複数表記について値ごとに計算の連鎖をCalcLinkに記録】
                        case "+":
                            temp.method = ArithMethods.Addition;
                            break;
                        case "-":
                            temp.method = ArithMethods.Subtraction;
                            break;
                        case "*":
                            temp.method = ArithMethods.Multiplication;
                            break;
                        case "/":
                            temp.method = ArithMethods.Division;
                            break;
                        //【解析用ChainだけどDataで取得】
                        default:
                            txtItem = txtItem + txt.Substring(txti, 1);
                            isFlg = false;
                            break;
                    }

                    //【最後の次検査要素比較不要】
                    if (txti == txt.Length - 1)
                    {
                        // The last character always closes an operand, whether it is a character
                        // just appended above or an operator.
                        isFlg = true;
                    }

                    if (isFlg)
                    {
                        //【解析用データ処理開始】
                        txtItem = txtItem.Trim();

                        //【値と言う解析前提チエック】
                        object value = GetValue(obj, txtItem);
                        // A field value wins over the literal text, so an operand that names a
                        // field uses that field; a boolean field counts as 1 or 0.
                        if (Util.IsNumeric(value))
                        {
                            temp.Value = double.Parse(value.ToString());
                        }
                        else if (value is bool)
                        {
                            temp.Value = (bool)value ? 1 : 0;
                        }
                        //【数値チエック】
                        else if (Util.IsNumeric(txtItem))
                        {
                            temp.Value = double.Parse(txtItem);
                        }
                        // 【理由】nullの時にエラーが発生するので解析前処理で先手打ち
                        else if (value == null)
                        {
                            temp.Value = 0;
                        }
                        // An operand matching none of the cases above, such as a non-numeric text
                        // field, is still added with Value left at 0.
                        chain.Add(temp);

                        // A fresh link is needed because the one just added is held by reference
                        // in the list.
                        temp = new CalcLink();

                        txtItem = "";

                        //【メソッドの先頭に戻って、次元素に対して解析を実行する。】
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including Trim on a null txtItem when txt starts with an
                // operator, discards the whole chain.
                return null;
            }
            return chain;
        }


        /// <summary>
        /// Text-output counterpart of the draw path, working in integer Point and Size; the base
        /// part comes first and the sizes are merged the same way.
        /// </summary>
        public override Size CreateTextItems(Point offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
        {
            Size size = new Size();
            size = base.CreateTextItems(offset, itemList, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateTextDataItem(offset, itemList));
        }

        public override Size CreateTextItems(Point offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            Size size = new Size();
            size = base.CreateTextItems(offset, itemList, obj, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateTextDataItem(offset, itemList, obj, blockSummaryKeyValues));
        }

        /// <summary>
        /// Same part handling as the no-record draw version, ending in CreateTextItemText instead
        /// of a drawn item.
        /// </summary>
        private Size CreateTextDataItem(Point offset, ReportItemList itemList)
        {
            string[] items = null;
            string item = null;
            string itemsWithNoComma = null;
            string previous = null;
            object value = null;
            string Aquot;
            string Zquot;

            // データがない場合は何もしない！
            if (_name.Trim() == "")
            {
                return new Size(0, 0);
            }

            itemsWithNoComma = "";

            items = SplitStringByCommaDelimiter(_name);

            for (int i = 0; (i <= (items.Length - 1)); i++)
            {
                item = items[i];

                if (_quot != "")
                {
                    GetQuot(i, out Aquot, out Zquot);
                }
                else
                {
                    Aquot = "";
                    Zquot = "";
                }

                // カンマデリミタはカンマだけを表示
                if (item == "'" && previous != "'")
                {
                    itemsWithNoComma = itemsWithNoComma + ",";
                }
                // テキストを表示
                else if (item.StartsWith('\'') && item != "'")
                {
                    itemsWithNoComma = itemsWithNoComma + Aquot + item.Substring(1, item.Length - 2) + Zquot;
                }
                // フィールドを表示
                else if (item.StartsWith('@'))
                {
                    value = itemList.Values.GetValue(item.Substring(1));

                    if (_format != "")
                    {
                        itemsWithNoComma = itemsWithNoComma + Aquot + FormatString(value) + Zquot;
                    }
                    else
                    {
                        itemsWithNoComma = itemsWithNoComma + Aquot + System.Convert.ToString(value) + Zquot;
                    }
                }
                previous = item;
            }

            return CreateTextItemText(itemsWithNoComma, offset, itemList);
        }

        /// <summary>
        /// Returns the index-th comma-separated entry of _format without its outer quotes, or the
        /// whole _format when the index is out of range; an empty entry returns "", which the
        /// caller takes as no formatting.
        /// </summary>
        private string GetFormat(int index)
        {
            string[] items = SplitStringByCommaDelimiter(_format);

            if (index >= 0 & index < items.Length)
            {
                return RemoveQuotes(items[index]);
            }
            else
            {
                return _format;
            }
        }

        /// <summary>
        /// Picks double-quote marks for a part index from _quot: "both" wraps the text, "left" and
        /// "right" add one side, and any other entry or an index past the list adds none.
        /// </summary>
        private void GetQuot(int index, out string leftQuot, out string rightQuot)
        {
            string[] items = SplitStringByCommaDelimiter(_quot);

            if (index >= 0 & index < items.Length)
            {
                if (RemoveQuotes(items[index]) == "both")
                {
                    leftQuot = "\"";
                    rightQuot = "\"";
                }
                else if (RemoveQuotes(items[index]) == "left")
                {
                    leftQuot = "\"";
                    rightQuot = "";
                }
                else if (RemoveQuotes(items[index]) == "right")
                {
                    leftQuot = "";
                    rightQuot = "\"";
                }
                else
                {
                    leftQuot = "";
                    rightQuot = "";
                }
            }
            else
            {
                leftQuot = "";
                rightQuot = "";
            }
        }

        /// <summary>
        /// Strips at most one leading and one trailing single quote, each only while the string is
        /// longer than one character: "'a'" becomes "a", a lone "'" is kept, and "''" becomes "'".
        /// </summary>
        private static string RemoveQuotes(string str)
        {
            if (str.Length > 1 && str.Substring(0, 1) == @"'")
            {
                str = str.Substring(1);
            }

            if (str.Length > 1 && str.Substring(str.Length - 1, 1) == @"'")
            {
                str = str.Substring(0, str.Length - 1);
            }

            return str;
        }

        /// <summary>
        /// Text-output version for one record. Unlike CreateDataItem, it checks per-index
        /// conditions before building; in both, a dropped part never reaches UpdateValue. It also
        /// does no arithmetic, and it matches formats by i rather than by a count of plain items.
        /// </summary>
        private Size CreateTextDataItem(Point offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            string[] items = null;
            string item = null;
            string itemsWithNoComma = null;
            string previous = null;
            object value = null;
            int i = 0;
            string quotedFormat = null;
            string Aquot;
            string Zquot;

            // データがない場合は何もしない！
            if (_name.Trim() == "")
            {
                return new Size(0, 0);
            }

            itemsWithNoComma = "";

            string[] fields = SplitStringByCommaDelimiter(_condition);
            if (fields.Length < 2)
            {
                if (!CheckCondition(obj))
                {
                    return new Size(0, 0);
                }
            }

            items = SplitStringByCommaDelimiter(_name);

            for (i = 0; (i <= (items.Length - 1)); i++)
            {
                item = items[i];

                // A failing index skips the part entirely, delimiters included, so it adds neither
                // text nor totals.
                if ((fields.Length < 2 || (CheckCondition(obj, i))))
                {
                    if (_quot != "")
                    {
                        GetQuot(i, out Aquot, out Zquot);
                    }
                    else
                    {
                        Aquot = "";
                        Zquot = "";
                    }

                    // カンマデリミタはカンマだけを表示
                    if (item == "'" && previous != "'")
                    {
                        itemsWithNoComma = itemsWithNoComma + ",";
                    }
                    // テキストを表示
                    else if (item.StartsWith('\'') && item != "'")
                    {
                        // Unlike the draw path, RemoveQuotes is used here, so a literal without a
                        // closing quote keeps its last character: "'abc" gives "abc" here but "ab"
                        // there.
                        itemsWithNoComma = itemsWithNoComma + Aquot + RemoveQuotes(item) + Zquot;
                    }
                    // フィールドを表示
                    else if (item.StartsWith('@'))
                    {
                        item = item.Substring(1);

                        value = itemList.Values.GetValue(item);

                        if (_format != "")
                        {
                            itemsWithNoComma = itemsWithNoComma + Aquot + FormatString(obj, value, blockSummaryKeyValues) + Zquot;
                        }
                        else
                        {
                            itemsWithNoComma = itemsWithNoComma + Aquot + GetSubstring(value) + Zquot;
                        }
                    }
                    else if (item != "'")
                    {
                        value = GetValue(obj, item, blockSummaryKeyValues);
                        UpdateValue(itemList, value, item);

                        if (_format != "")
                        {
                            // The format entry is matched by part index i, so literals and
                            // delimiters count when entries of _format are matched.
                            quotedFormat = GetFormat(i);
                            if (quotedFormat != "")
                            {
                                itemsWithNoComma = itemsWithNoComma + Aquot + FormatString(obj, value, quotedFormat, blockSummaryKeyValues) + Zquot;
                            }
                            else
                            {
                                itemsWithNoComma = itemsWithNoComma + Aquot + GetSubstring(value) + Zquot;
                            }
                        }
                        else
                        {
                            itemsWithNoComma = itemsWithNoComma + Aquot + GetSubstring(value) + Zquot;
                        }

                        // previous is updated only after plain field parts, so the delimiter check
                        // above compares against the last plain field name rather than the part
                        // just before.
                        previous = item;
                    }
                }
            }

            return CreateTextItemText(itemsWithNoComma, offset, itemList);
        }

        /// <summary>
        /// End is inclusive. With "ABCDEFG", start 2 and end 4 give "CDE"; end 0, or an end at or
        /// past the length, gives "CDEFG" from start 2; a start at or past the length gives "".
        /// </summary>
        private string GetSubstring(object v)
        {
            string returnStr = Util.CheckForNullString(v);

            if (_endIndex != 0 && _endIndex < returnStr.Length)
            {
                returnStr = returnStr.Substring(_startIndex, 1 + _endIndex - _startIndex);
            }
            else if (_startIndex < returnStr.Length)
            {
                returnStr = returnStr.Substring(_startIndex);
            }
            else
            {
                returnStr = "";
            }
            return returnStr;
        }

        /// <summary>
        /// Adds the value under the part name to the item list values, which '@' parts read, and to
        /// the block-summary values. Only boxed decimal, double and int count; other types, such as
        /// long, float or null, are ignored, and so is every value when ExcludeFromTotal is set.
        /// </summary>
        private void UpdateValue(ReportItemList itemList, object v, string str)
        {
            if (ExcludeFromTotal)
            {
                return;
            }

            if (v is decimal || v is double || v is int)
            {
                if (v != DBNull.Value)
                {
                    itemList.Values.Add(str, System.Convert.ToDouble(v));
                    itemList.BlockSummaryValues.Add(str, System.Convert.ToDouble(v));
                }
            }
        }

        /// <summary>
        /// 通貨検索用の営業所IDを決定する。キャッシュに存在しない営業所IDの場合はレポートの営業所IDを返す。
        /// </summary>
        private int ResolveOfficeIdForCurrencyLookup(int candidateOFF_Id)
        {
            // 0 is passed through so that the caller prints no price.
            if (candidateOFF_Id == 0)
            {
                return 0;
            }

            // The report's own office is accepted without scanning the cache.
            if (_report != null && candidateOFF_Id == _report.OFF_Id)
            {
                return candidateOFF_Id;
            }

            List<IOffice> offices = _cache.Offices.GetAll();
            if (offices == null || offices.Count == 0)
            {
                // With no office list to check against, the candidate is kept as is.
                return candidateOFF_Id;
            }

            foreach (IOffice o in offices)
            {
                if (o.OFF_Id == candidateOFF_Id)
                {
                    return candidateOFF_Id;
                }
            }

            return _report.OFF_Id;
        }

        /// <summary>
        /// Culture comes from _culture when set, else the current culture; dates and times use the
        /// format directly, numbers go through the named formats below, and other values are cut by
        /// GetSubstring.
        /// </summary>
        internal string FormatString(object obj, object v, string format, Dictionary<string, object> blockSummaryKeyValues)
        {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            if (!string.IsNullOrEmpty(_culture)) culture = new System.Globalization.CultureInfo(_culture);
            string retVal = "";

            // nullの時は何も表示しない
            if (v == null || v == DBNull.Value)
            {
                return "";
            }
            else if (v is DateTime)
            {
                return System.Convert.ToDateTime(v).ToString(format, culture);
            }
            else if (v is LocalDate)
            {
                LocalDate ld = (LocalDate)v;
                return ld.ToDateTimeUnspecified().ToString(format, culture);
            }
            else if (v is LocalTime)
            {
                LocalTime lt = (LocalTime)v;
                //Microsoftが推奨する手段というよりTimeSpanは24時間超えるから24時間超えない時間を表すDateTimeの方が扱いやすいかもしれない
                return new DateTime().AddTicks(lt.TickOfDay).ToString(format, culture);
            }
            else if (v is decimal || v is double || v is int)
            {
                // Named formats are matched ignoring case; pricestring and taxstring pass the
                // number as a decimal to the cached currency's formatter for the resolved office.
                if (string.Equals(format, "pricestring", StringComparison.OrdinalIgnoreCase))
                {
                    // These casts require the office and currency fields to hold boxed ints or null.
                    // If either id is 0 or null, the price prints as "".
                    int off = ResolveOfficeIdForCurrencyLookup((int?)GetValue(obj, _office, blockSummaryKeyValues) ?? 0);
                    int cur = (int?)GetValue(obj, _currency, blockSummaryKeyValues) ?? 0;
                    if (off != 0 && cur != 0)
                    {
                        retVal = _cache.Currencies.GetSingle(off, cur, true).GetPriceString(System.Convert.ToDecimal(v));
                    }
                }
                else if (string.Equals(format, "taxstring", StringComparison.OrdinalIgnoreCase))
                {
                    int off = ResolveOfficeIdForCurrencyLookup((int?)GetValue(obj, _office, blockSummaryKeyValues) ?? 0);
                    int cur = (int?)GetValue(obj, _currency, blockSummaryKeyValues) ?? 0;
                    if (off != 0 && cur != 0)
                    {
                        retVal = _cache.Currencies.GetSingle(off, cur, true).GetPriceTaxString(System.Convert.ToDecimal(v));
                    }
                }
                else if (string.Equals(format, "timestring", StringComparison.OrdinalIgnoreCase))
                {
                    // Reads the number as minutes, so 135 gives 2:15; the early return means the
                    // no-decimal and no-negative options do not apply to it.
                    int hour = System.Convert.ToInt32(v) / 60;
                    int minute= System.Convert.ToInt32(v) % 60;
                    return hour.ToString() + ":" + minute.ToString("00");
                }
                else
                {
                    // Other formats go through a round trip to double; text that does not parse
                    // prints "0".
                    if (Double.TryParse(v.ToString(), out double temp))
                    {
                        retVal = temp.ToString(format, culture);
                    }
                    else
                        retVal = "0";
                }

                if (_noDecimal)
                {
                    // Example: under a culture whose currency decimal separator is '.', "12.50"
                    // becomes "1250".
                    retVal = retVal.Replace(culture.NumberFormat.CurrencyDecimalSeparator, "");
                }

                if (_noNegative)
                {
                    // Removes every '-' in the result, not only a leading sign.
                    retVal = retVal.Replace("-", "");
                }

                return retVal;
            }
            else
            {
                return GetSubstring(v);
            }
        }

        /// <summary>
        /// Uses the whole _format for the value; the per-part format list is only used by calls
        /// that pass a format.
        /// </summary>
        private string FormatString(object obj, object v, Dictionary<string, object> blockSummaryKeyValues)
        {
            return FormatString(obj, v, _format, blockSummaryKeyValues);
        }

        /// <summary>
        /// Single-value formatter for the no-record paths: numbers use _format directly, with no
        /// named formats and no decimal or sign removal; other values are cut by start and end
        /// index as in GetSubstring, but from Convert.ToString.
        /// </summary>
        private string FormatString(object v)
        {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            if (!string.IsNullOrEmpty(_culture)) culture = new System.Globalization.CultureInfo(_culture);
            string retVal = "";

            // nullの時は何も表示しない
            if (v == null || v == DBNull.Value)
            {
                return "";
            }
            else if (v is DateTime)
            {
                return System.Convert.ToDateTime(v).ToString(_format, culture);
            }
            else if (v is LocalDate)
            {
                LocalDate ld = (LocalDate)v;
                return ld.ToDateTimeUnspecified().ToString(_format, culture);
            }
            else if (v is LocalTime)
            {
                LocalTime lt = (LocalTime)v;
                //Microsoftが推奨する手段というよりTimeSpanは24時間超えるから24時間超えない時間を表すDateTimeの方が扱いやすいかもしれない
                return new DateTime().AddTicks(lt.TickOfDay).ToString(_format, culture);
            }
            else if (v is decimal || v is double || v is int)
            {
                return System.Convert.ToDouble(v).ToString(_format, culture);
            }
            else
            {
                retVal = System.Convert.ToString(v);

                if (_endIndex != 0 && _endIndex < retVal.Length)
                {
                    retVal = retVal.Substring(_startIndex, 1 + _endIndex - _startIndex);
                }
                else if (_startIndex < retVal.Length)
                {
                    retVal = retVal.Substring(_startIndex);
                }
                else
                {
                    retVal = "";
                }
                return retVal;
            }
        }

        /// <summary>
        /// objのName項目の列に存在する値を取得
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        /// <remarks>例：name=NullTable.Row["Price"] => 価格列のデータを返却。</remarks>
        private static object GetValue(object obj, string name, Dictionary<string, object> blockSummaryKeyValues = null)
        {
            // Names starting with "BlockSummary." are read only from blockSummaryKeyValues with
            // the prefix removed, so "BlockSummary.Total" looks up "Total". Other names are read
            // from obj by reflection and fall back to the dictionary entry of the same name when
            // that gives null. A missing key yields null.
            object retValue = null;
            if (name.StartsWith("BlockSummary.", StringComparison.CurrentCultureIgnoreCase))
            {
                string name2 = name.Replace("BlockSummary.", "");

                if (blockSummaryKeyValues is not null && blockSummaryKeyValues.ContainsKey(name2))
                    retValue = blockSummaryKeyValues[name2];
            }
            else
            {
                retValue = ReflectionUtil.GetObjectData(obj, name);

                if (retValue == null && blockSummaryKeyValues is not null && blockSummaryKeyValues.ContainsKey(name))
                    retValue = blockSummaryKeyValues[name];
            }

            return retValue;
        }

        /// <summary>
        /// Finds the type's default member, which a C# indexer marks, and reads the property of
        /// that name with i as its single index argument; returns null when the type has no default
        /// member or no property of that name.
        /// </summary>
        private static object GetDefaultProperty(object o, int i)
        {
            PropertyInfo[] p = null;

            MemberInfo[] defProp = o.GetType().GetDefaultMembers();

            if (defProp.Length == 0)
            {
                return null;
            }
            else
            {
                string propName = defProp[0].Name;

                p = o.GetType().GetProperties();

                foreach (PropertyInfo tmpProp in p)
                {
                    if (tmpProp.Name == propName)
                    {
                        return tmpProp.GetValue(o, new object[] { i });
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Source-generated regex matching the literal "','" that separates quoted entries in
        /// _format.
        /// </summary>
        [GeneratedRegex("','")]
        private static partial Regex QuotedFormatSeparatorRegex();
    }
}
