using System;
using System.Text;

namespace Cyritia.Main.Update.UpdateService
{
    /// <summary>
    /// Class used to format an enum value (convert TypeCodeStringToUpper to Type Code String To Upper)
    /// </summary>
    public class DailyTaskViewModel
    {
        /// <summary>
        /// Gets or sets the Task.
        /// </summary>
        public DailyTaskStepResult.Steps Task { get; set; }

        /// <summary>
        /// this is the same as used in DatabaseTool.AppendClassDescription to format class name, kept here just to have the
        /// same when viewing static content and editable object
        /// </summary>
        /// <param name="name">The name to format.</param>
        /// <returns>Group name formatted: TypeCodeStringToUpper =&gt; Type Code String To Upper</returns>
        public static string FormatString(string name)
        {
            StringBuilder sb = new StringBuilder();

            char[] array = name.ToCharArray();

            for (int i = 0; i < array.Length; i++)
            {
                var c = array[i];
                char? next = null;
                char? prev = null;

                if (i - 1 >= 0)
                {
                    prev = array[i - 1];
                }

                if (i + 1 < array.Length)
                {
                    next = array[i + 1];
                }

                // The first character is never given a space or a change of case.
                if (Char.IsUpper(c) && (i != 0))
                {
                    // A space goes only between a lower and an upper letter, so runs of capitals
                    // stay together: "SendEDIData" becomes "Send EDI Data".
                    if (prev == null || Char.IsLower(prev.Value))
                        sb.Append(" ");

                    // An upper letter followed by a lower one is lowered, as in "SendDispatchLog"
                    // becoming "Send dispatch log"; the last letter of a capital run stays upper.
                    if ((next == null || Char.IsUpper(next.Value) || Char.IsNumber(next.Value)))
                    {
                        c = Char.ToUpper(c);
                    }
                    else
                    {
                        c = Char.ToLower(c);
                    }
                    sb.Append(c);
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return FormatString(Task.ToString());
        }
    }
}
