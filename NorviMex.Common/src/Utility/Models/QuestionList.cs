/*
 * Mutable holder for a list of question ids, an index and whether the user is staff; the
 * constructor only stores its arguments.
 */
using System.Collections.Generic;

namespace NorviMex.Common.Utility.Models
{
    public class QuestionList
    {
        public int QuestionIndex
        { 
            get;
            set;
        }

        public IEnumerable<long> Questions
        { 
            get;
            set;
        }

        public bool UserIsStaff 
        {
            get;
            set;
        }

        public QuestionList(int index, IEnumerable<long> questions, bool isStaff)
        {
            QuestionIndex = index;
            // Stored as given, so a lazy sequence is evaluated again on each enumeration.
            Questions = questions;
            UserIsStaff = isStaff;
        }
    }
}
