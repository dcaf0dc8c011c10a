/*
 * Describes one mark on the planner's time line: its position and width, a vertical line starting
 * at the offset, and a label for a day or, in hour mode, an hour. Whether the date is a holiday is
 * looked up once, at construction, among the cached holidays of the given office. In hour mode the
 * Sunday and holiday flags are always false.
 */
using System;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;

namespace Cyritia.Main.Order.DispatchV2.ScheduleView;

public class TimeLineViewModel
{
    protected readonly ICache _cache;

    public float X1 { get; set; }

    public float Y1 { get; set; }

    public float X2 { get; set; }

    public float Y2 { get; set; }

    public float X { get; set; }

    public float Y { get; set; }

    public float Width { get; set; }

    public DateTime Date { get; set; }

    public bool Hour { get; set; }

    public string Month
    {
        get
        {
            switch(Date.Month)
            {
                case 1: return "jan";
                case 2: return "feb";
                case 3: return "mar";
                case 4: return "apr";
                case 5: return "maj";
                case 6: return "jun";
                case 7: return "jul";
                case 8: return "aug";
                case 9: return "sep";
                case 10: return "okt";
                case 11: return "nov";
                case 12: return "dec";
                default: return "";
            }
        }
    }

    /// <summary>
    /// Example: a day mark for 3 May gives "3", a line break and "maj". An hour mark at 14:00 gives
    /// "14".
    /// </summary>
    public string DateString
    {
        get
        {
            if (Hour)
            {
                return Date.Hour.ToString();
            }
            return Date.Day.ToString() + "\n" + Month;
        }
    }

    public bool Sunday
    {
        get
        {
            if (Hour)
            {
                return false;
            }
            return Date.DayOfWeek == DayOfWeek.Sunday;
        }
    }

    private readonly bool _isHoliday;
    public bool IsHoliday
    {
        get
        {
            if (Hour || !_isHoliday)
            {
                return false;
            }
            return true;
        }
    }

    public int OFF_Id { get; set; }
        
    public TimeLineViewModel(
        ICache cache,
        int OFF_Id,
        float offset, 
        float width, 
        DateTime date, 
        bool hour)
    {
        _cache = cache;
        this.OFF_Id = OFF_Id;
        this.X = offset;
        this.Y = 0;
        this.X1 = offset;
        this.Y1 = 0;
        this.X2 = offset;
        this.Y2 = 5000;
        this.Width = width;
        this.Date = date;
        this.Hour = hour;
        // Holidays match on day, month and year only, so the time of day on either side is
        // ignored. Later changes to Date do not update the flag.
        _isHoliday = _cache.Holidays.GetAll(OFF_Id).Any(x => x.HOL_Date.Day == this.Date.Day && x.HOL_Date.Month == this.Date.Month && x.HOL_Date.Year == this.Date.Year);
    }
}
