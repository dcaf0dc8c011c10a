/*
 * Carries a list of user questions and a settable Cancel flag as event data.
 */
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.Data
{

    public class UserQuestionEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
        public List<Model.UserQuestion> Questions { get; set; }

        public UserQuestionEventArgs()
        {
            Questions = new List<Model.UserQuestion>();
        }

        public UserQuestionEventArgs(Model.UserQuestion question) : this()
        {
            Questions.Add(question);
        }

        /// <summary>
        /// The given list itself replaces the empty one, so later changes to it show here, and
        /// passing null leaves Questions null.
        /// </summary>
        public UserQuestionEventArgs(List<Model.UserQuestion> questions) : this()
        {
            Questions = questions;
        }
    }
}
