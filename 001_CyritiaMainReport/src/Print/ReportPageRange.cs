/*
 * A mutable value type holding a first and a last page. The one-argument constructor sets both to
 * the same page, so new ReportPageRange(3) equals new ReportPageRange(3, 3). Equality compares
 * both fields, and the == and != operators delegate to Equals. Neither the constructors nor the
 * setters check that PageFrom is at most PageTo.
 */
namespace Cyritia.Main.Report.Print
{

    public struct ReportPageRange
    {

        private int _pageFrom;
        private int _pageTo;

        public ReportPageRange(int page)
        {
            this._pageFrom = page;
            this._pageTo = page;
        }

        public ReportPageRange(int pageFrom, int pageTo)
        {
            this._pageFrom = pageFrom;
            this._pageTo = pageTo;
        }

        public int PageFrom
        {
            get
            {
                return this._pageFrom;
            }
            set
            {
                this._pageFrom = value;
            }
        }

        public int PageTo
        {
            get
            {
                return this._pageTo;
            }
            set
            {
                this._pageTo = value;
            }
        }

        public override bool Equals(object obj)
        {
            // Null and values of any other type, such as a boxed int, compare unequal.
            if (obj == null || obj.GetType() != typeof(ReportPageRange))
            {
                return false;
            }
            return Equals((ReportPageRange)obj);
        }

        public bool Equals(ReportPageRange pageRange)
        {
            return pageRange.PageFrom == this.PageFrom
                && pageRange.PageTo == this.PageTo;
        }

        public override int GetHashCode()
        {
            // Uses ValueType's field-based hash, so two ranges with equal pages give equal hashes.
            return base.GetHashCode();
        }

        public static bool operator ==(ReportPageRange pr1, ReportPageRange pr2)
        {
            return pr1.Equals(pr2);
        }

        public static bool operator !=(ReportPageRange pr1, ReportPageRange pr2)
        {
            return !pr1.Equals(pr2);
        }
    }
}
