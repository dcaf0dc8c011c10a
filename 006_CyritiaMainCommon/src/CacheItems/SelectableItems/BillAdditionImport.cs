using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Import definition for bill additions: it ties a bill addition type (BAI_BAT_Id) to a file format
/// (BAI_BAF_Id) and holds the parsing settings for that file.
/// </summary>
public class BillAdditionImport : CacheItem<Model.Cache.BillAdditionImport>
{
    public int BAI_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("BAI_Id");
            }
        }
    }

    /// <summary>
    /// Column BAI_BAT_Id.
    /// <para>Id på fakturabetalningstyp som ska importeras med detta format.</para>
    /// </summary>
    public int BAI_BAT_Id
    {
        get => _model.BAI_BAT_Id;
        private set
        {
            // Setters write through to the shared model and notify only on change, so a reload
            // with equal values raises no events.
            if (_model.BAI_BAT_Id != value)
            {
                _model.BAI_BAT_Id = value;
                OnPropertyChanged("BAI_BAT_Id");
            }
        }
    }

    /// <summary>
    /// Column BAI_BAF_Id.
    /// <para>Id på filformat för importen.</para>
    /// </summary>
    public int BAI_BAF_Id
    {
        get => _model.BAI_BAF_Id;
        private set
        {
            if (_model.BAI_BAF_Id != value)
            {
                _model.BAI_BAF_Id = value;
                OnPropertyChanged("BAI_BAF_Id");
            }
        }
    }

    /// <summary> Column BAI_Name.</summary>
    public string BAI_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("BAI_Name");
            }
        }
    }

    /// <summary> Column BAI_Encoding.</summary>
    public string BAI_Encoding
    {
        get => _model.BAI_Encoding;
        private set
        {
            // The string comparison is ordinal and case-sensitive, so a change of case alone
            // counts as a change and notifies.
            if (_model.BAI_Encoding != value)
            {
                _model.BAI_Encoding = value;
                OnPropertyChanged("BAI_Encoding");
            }
        }
    }

    /// <summary> Column BAI_TransformTemplate.</summary>
    public string BAI_TransformTemplate
    {
        get => _model.BAI_TransformTemplate;
        private set
        {
            if (_model.BAI_TransformTemplate != value)
            {
                _model.BAI_TransformTemplate = value;
                OnPropertyChanged("BAI_TransformTemplate");
            }
        }
    }

    /// <summary>
    /// Column BAI_RowSeparator.
    /// <para>Registeradskillnad.</para>
    /// </summary>
    public string BAI_RowSeparator
    {
        get => _model.BAI_RowSeparator;
        private set
        {
            // Separator values are kept as strings, so a separator may be longer than one
            // character, and null is a value of its own.
            if (_model.BAI_RowSeparator != value)
            {
                _model.BAI_RowSeparator = value;
                OnPropertyChanged("BAI_RowSeparator");
            }
        }
    }

    /// <summary>
    /// Column BAI_FieldSeparator.
    /// <para>Fältadskillnad.</para>
    /// </summary>
    public string BAI_FieldSeparator
    {
        get => _model.BAI_FieldSeparator;
        private set
        {
            if (_model.BAI_FieldSeparator != value)
            {
                _model.BAI_FieldSeparator = value;
                OnPropertyChanged("BAI_FieldSeparator");
            }
        }
    }

    /// <summary>
    /// Column BAI_TextQualifier.
    /// <para>Kvalificerad text.</para>
    /// </summary>
    public string BAI_TextQualifier
    {
        get => _model.BAI_TextQualifier;
        private set
        {
            if (_model.BAI_TextQualifier != value)
            {
                _model.BAI_TextQualifier = value;
                OnPropertyChanged("BAI_TextQualifier");
            }
        }
    }

    /// <summary>
    /// Column BAI_DataTerminator.
    /// <para>Dataavslutare.</para>
    /// </summary>
    public string BAI_DataTerminator
    {
        get => _model.BAI_DataTerminator;
        private set
        {
            if (_model.BAI_DataTerminator != value)
            {
                _model.BAI_DataTerminator = value;
                OnPropertyChanged("BAI_DataTerminator");
            }
        }
    }

    /// <summary>
    /// Column BAI_SelectorPattern.
    /// <para>Mönster som ska matchas för att importera en faktura.</para>
    /// </summary>
    public string BAI_SelectorPattern
    {
        get => _model.BAI_SelectorPattern;
        private set
        {
            if (_model.BAI_SelectorPattern != value)
            {
                // The selector pattern is stored exactly as cached; nothing here checks or
                // compiles it.
                _model.BAI_SelectorPattern = value;
                OnPropertyChanged("BAI_SelectorPattern");
            }
        }
    }

    /// <summary>
    /// Column BAI_SkipFirstRow.
    /// <para>Om satt så ska vi skippa första raden</para>
    /// </summary>
    public bool BAI_SkipFirstRow
    {
        get => _model.BAI_SkipFirstRow;
        private set
        {
            // Boolean flags notify only when they flip.
            if (_model.BAI_SkipFirstRow != value)
            {
                _model.BAI_SkipFirstRow = value;
                OnPropertyChanged("BAI_SkipFirstRow");
            }
        }
    }

    /// <summary>
    /// Column BAI_Multiline.
    /// <para>Om satt så kan en faktura innehålla flera rader.</para>
    /// </summary>
    public bool BAI_Multiline
    {
        get => _model.BAI_Multiline;
        private set
        {
            if (_model.BAI_Multiline != value)
            {
                _model.BAI_Multiline = value;
                OnPropertyChanged("BAI_Multiline");
            }
        }
    }

    /// <summary>
    /// Hämtar data till underliggande modell från cachad data för BillAdditionImport.
    /// </summary>
    /// <param name="cacheDataSource">Datakällan för den cachade datan.</param>
    /// <param name="OFF_Id">Off_Id för kontor som cachad data ska hämtas för.</param>
    /// <param name="parentIds">Id för förälder-raden i cachen som aktuell rad ska hämtas för.</param>
    /// <returns>Model med efterfrågad, cachad, data.</returns>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // parentIds is not used; definitions are looked up by office and ids only.
        return cacheDataSource.GetBillAdditionImports(OFF_Id, ids);
    }

    /// <summary>
    /// Laddar item med data från cachad data.
    /// </summary>
    /// <param name="model">Model med cachad data som ska användas för att ladda item.</param>
    public override void Load(Model.Cache.BillAdditionImport model)
    {
        // The office is set first, then the ids, then the parsing settings, and notifications fire
        // in that same order.
        OFF_Id = model.OFF_Id;
        BAI_Id = model.Id;
        // Both foreign ids are copied as they stand; nothing here checks that the referenced type
        // or format exists.
        BAI_BAT_Id = model.BAI_BAT_Id;
        BAI_BAF_Id = model.BAI_BAF_Id;
        BAI_Name = model.Name;
        BAI_Encoding = model.BAI_Encoding;
        BAI_TransformTemplate = model.BAI_TransformTemplate;
        BAI_RowSeparator = model.BAI_RowSeparator;
        BAI_FieldSeparator = model.BAI_FieldSeparator;
        BAI_TextQualifier = model.BAI_TextQualifier;
        BAI_DataTerminator = model.BAI_DataTerminator;
        BAI_SelectorPattern = model.BAI_SelectorPattern;
        // The two flags are loaded last, after the separators and the pattern.
        BAI_SkipFirstRow = model.BAI_SkipFirstRow;
        BAI_Multiline = model.BAI_Multiline;
    }
}
