/*
 * Holds one column of a row read from the XML import format: its name, value type, terminology
 * keys, flags, optional file name and source value. The XML constructor reads the column
 * attributes, detects a foreign key from the column name, and picks the value child that matches
 * the requested terminology.
 */
using System;
using System.Xml;
using Cyritia.Main.Common;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.XMLImport
{
  public class ColumnInformation
  {
    public RowInformation Row { get; set; }
    public string ColumnName { get; set; }
    public string ValueType { get; set; }
    public string TerminologyKey { get; set; }
    public string TerminologyKeyAsValue { get; set; }
    public bool UseOfficeDefault { get; set; }
    public bool ExcludeOnUpdate { get; set; }
    public string FileName { get; set; }
    public string ForeignKeyPrefix { get; set; }
    public bool IsForeighKeyReference => !string.IsNullOrEmpty(ForeignKeyPrefix);
    /// <summary>
    /// True when the foreign key points back to the row's own table, e.g. PLI_PLI_Id_Parent in a
    /// row whose table prefix is PLI.
    /// </summary>
    public bool IsSelfReference => ForeignKeyPrefix == Row.TablePrefix;

    public string SourceValue { get; set; }

    public string Value { get; set; }

    public int? ForeighnKeyId { get; set; }

    public ColumnInformation (RowInformation row)
    {
      this.Row = row;
    }

    /// <summary>
    /// The name and valueType attributes must be present; every other attribute falls back to null
    /// or false when absent.
    /// </summary>
    public ColumnInformation (RowInformation row, XmlNode columnNode, int? DTT_Id) : this (row)
    {
      this.ColumnName = columnNode.Attributes["name"].Value;
      this.ValueType = columnNode.Attributes["valueType"].Value;
      this.TerminologyKey = columnNode.Attributes["terminologyKey"]?.Value;
      this.TerminologyKeyAsValue = columnNode.Attributes["terminologyKeyAsValue"]?.Value;
      
      // A name longer than 9 with _ at index 3 and _Id at index 7 is a foreign key, and characters
      // 4 to 6 give the prefix, e.g. ART_CUR_Id gives CUR.
      if (this.ColumnName.Length>9 && this.ColumnName.Substring(3, 1) == "_" & this.ColumnName.Substring(7, 3) == "_Id")
        this.ForeignKeyPrefix = this.ColumnName.Substring(4, 3);

      if (columnNode.Attributes["useOfficeDefault"] != null)
        this.UseOfficeDefault = XmlConvert.ToBoolean(columnNode.Attributes["useOfficeDefault"].Value);
      else
        this.UseOfficeDefault = false;
      
      if (columnNode.Attributes["excludeOnUpdate"] != null)
        this.ExcludeOnUpdate = XmlConvert.ToBoolean(columnNode.Attributes["excludeOnUpdate"].Value);
      else
        this.ExcludeOnUpdate = false;

      XmlNode valueNode = null;
      // With several children and a DTT_Id, the child whose terminology attribute equals that id
      // is used. If none matches, the column's whole inner text and its own file attribute are
      // used. Otherwise the first child is taken.
      if (columnNode.ChildNodes.Count > 1 && DTT_Id.HasValue)
      {
        foreach (XmlNode node in columnNode.ChildNodes)
        {
          if (node.Attributes != null && node.Attributes["terminology"] != null && node.Attributes["terminology"].Value == DTT_Id.Value.ToString())
            {
            valueNode = node;
            break;
          }
        }

      }
      else if (columnNode.ChildNodes.Count > 0)
      {
        valueNode = columnNode.ChildNodes[0];
      }
      

      if (valueNode != null)
      {
        this.SourceValue = valueNode.InnerText;
        
        if ((valueNode.Attributes != null) && valueNode.Attributes["file"]!= null)
        this.FileName = valueNode.Attributes["file"].Value;
      }
      else
      {
        this.SourceValue = columnNode.InnerText;

        if (columnNode.Attributes["file"] != null)
        this.FileName = columnNode.Attributes["file"].Value;

      }
 
    }


    }
}
