/*
 * Holds image bytes decoded from the element's base64 'data' node. Whenever report items are
 * built, it registers those bytes with the report under this element's name so other elements can
 * find them by that name. It adds no item of its own and reports a zero size.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Report.Parsers
{
    public class ImageData : Base
    {
        private byte[] _image;

        public ImageData(Report report) : base(report)
        { }
        public ImageData(Report report, Base parseParent, XmlNode n) : this(report)
        {
            ParseXML(parseParent, n);
        }

        protected static byte[] GetImageData(XmlNode n)
        {
            string imageData = null;

            imageData = GetNodeValueOrDefault(n, "data", "");

            // Decoding happens once, at parse time; malformed base64 makes parsing throw a
            // FormatException.
            return Convert.FromBase64String(imageData);
        }

        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);

            _image = GetImageData(n);

            return true;
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF maximumSize = new SizeF();
            maximumSize = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);

            // The image is registered again on every call, each time under the same name.
            _report.AddImageData(_name, _image);

            return new SizeF(0, 0);
        }
        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF maximumSize = new SizeF();
            maximumSize = base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);

            _report.AddImageData(_name, _image);

            return new SizeF(0, 0);
        }
    }
}
