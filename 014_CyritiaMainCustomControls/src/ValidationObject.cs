using System;
using System.Windows.Forms;

namespace Cyritia.Main.CustomControls
{
    /// <summary>
    /// This class is then used by the overall validator class to keep track of all the controls and their errors.
    /// We then set the tag param on the component so that we can get at it later.
    /// </summary>	 
    public class ValidationObject : IDisposable
    {
        /// <summary>
        /// Holds the first faulty control found; callers check ErrorFound before overwriting, so
        /// later failures leave it unchanged.
        /// </summary>
        private Control mControl;
        private bool mErrorFound;
        private string mErrorString;
        /// <summary>
        /// We keep a pointer to the control that we want to check for the tag.
        /// </summary>
        public Control Control
        {
            get { return mControl; }
            set { mControl = value; }
        }
        /// <summary>
       /// True or false, there is an error within all of this.  If true,
       /// our function to tell if there is an error imediately returns true;
       /// </summary>
        public bool ErrorFound
        {
            // Once true, the validator methods stop replacing Control and ErrorString, which keeps
            // the first error rather than the last.
            get { return mErrorFound; }
            set { mErrorFound = value; }
        }
        /// <summary>
       /// First error, this allows us to set the focus to the first error found
        /// the next time the user attempts to save the document.
        /// </summary>
        public string ErrorString
        {
            get { return mErrorString; }
            set { mErrorString = value; }
        }
        /// <summary>
        /// Best practice created when creating .Net Components.
        /// </summary>
        public void Dispose()
        {
            // Only drops the control reference; the control itself is not disposed here because it
            // belongs to its form.
            mControl = null;
        }

    }
}
