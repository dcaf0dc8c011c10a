/*
 * XmlTextWriter whose three write methods first pass the value through
 * XMLUtil.RemoveInvalidXMLCharacters. On any exception they retry once with the unmodified value
 * and let a second failure propagate. The methods hide the base ones with new rather than
 * overriding them, so calls made through an XmlTextWriter or XmlWriter reference skip the
 * cleaning.
 */
using System.IO;
using System.Text;
using System.Xml;

namespace Cyritia.Main.Common;

public class XmlTextWriterCyritia : XmlTextWriter
{
    public XmlTextWriterCyritia(TextWriter w) : base(w)
    {
    }

    public XmlTextWriterCyritia(Stream w, Encoding encoding) : base(w, encoding)
    {
    }

    public XmlTextWriterCyritia(string filename, Encoding encoding) : base(filename, encoding)
    {
    }

    public new void WriteAttributeString(string localName, string value)
    {
        try
        {
            var cleanValue = Cyritia.Main.Utility.XMLUtil.RemoveInvalidXMLCharacters(value);
            base.WriteAttributeString(localName, cleanValue);
        }
        catch
        {
            base.WriteAttributeString(localName, value);
        }
    }

    public new void WriteElementString(string localName, string value)
    {
        try
        {
            var cleanValue = Cyritia.Main.Utility.XMLUtil.RemoveInvalidXMLCharacters(value);
            base.WriteElementString(localName, cleanValue);
        }
        catch
        {
            base.WriteElementString(localName, value);
        }
    }

    public new void WriteRaw(string value)
    {
        try
        {
            var cleanValue = Cyritia.Main.Utility.XMLUtil.RemoveInvalidXMLCharacters(value);
            base.WriteRaw(cleanValue);
        }
        catch
        {
            base.WriteRaw(value);
        }
    }
}
