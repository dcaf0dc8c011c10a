/*
 * A cell holds its grid position, a value, a style and a flag, and has a nested comparer that
 * orders cells row by row and then by column within a row.
 */
using System.Collections.Generic;
using Cyritia.Main.Utility.ExcelExporter.Exporters;

namespace Cyritia.Main.Utility.ExcelExporter.Data;

public class Cell
{
    private int _row;
    private int _column;
    private object _value;
    private Style _style;
    private bool _rangeFinderFound;

    public int Row
    {
        get { return _row; }
        set { _row = value; }
    }

    public int Column
    {
        get { return _column; }
        set { _column = value; }
    }

    public object Value
    {
        get { return _value; }
        set
        {
            _value = value;

            // Obcinaj do dozwolonych 900 znaków
            if (_value != null && _value.ToString().Length > 900)
            {
                _value = _value.ToString().Substring(0, 900);
            }
        }
    }

    public Style Style
    {
        get { return _style; }
        set { _style = value; }
    }

    public bool RangeFinderFound
    {
        get { return _rangeFinderFound; }
        set { _rangeFinderFound = value; }
    }

    public class Sort : IComparer<Cell>
    {
        public int Compare(Cell c1, Cell c2)
        {
            // Rows decide first, so the cell at (1,5) sorts before the cell at (2,0).
            if (c1.Row < c2.Row) return -1;
            if (c1.Row > c2.Row) return 1;

            if (c1.Column < c2.Column) return -1;
            if (c1.Column > c2.Column) return 1;

            return 0;
        }
    }
}
