/*
 * Shows UserQuestion lists and returns a nullable result. ShowForAllResponseLookup holds a
 * nullable answer per question type.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Model
{
    public interface IUserQuestionHandler
    {
        bool ShowForAllOccurencesCheckBox { get; set; }

        Dictionary<UserQuestion.QuestionTypes, bool?> ShowForAllResponseLookup { get; set; }

        bool? ShowUserQuestions(List<UserQuestion> questions);
    }
}
