using System.Collections.Generic;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// Defines the [static] method that display user variable question dialog from HTTP or OSA client.
    /// If user has changed the answers to the question (UNSET -> SET), then it will return true to recalculate the rate
    /// </summary>
    public interface IUserQuestion
    {
        /// <summary>
        /// Defines the [static] method that open c# user question dialog
        /// if true is return, means user set their answers, and we need to recalculate rate)
        /// </summary>
        /// <param name="questions">A list which user question dialog is called with</param>
        bool? ShowUserQuestions(List<UserQuestion> questions);
    }
}
