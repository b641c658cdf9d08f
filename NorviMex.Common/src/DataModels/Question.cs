using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NorviMex.Common.DataModels.Enumerations;

namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// A live question or survey question, with its possible answers and what the user answered.
    /// </summary>
    public class Question
    {
        /// <summary>
        /// Type ids, compared with Type.Id; the same numbers as QuestionType's.
        /// </summary>
        public const int MultipleSelection = QuestionType.MultipleSelectionId;
        public const int SingleSelection = QuestionType.SingleSelectionId;
        public const int Textual = QuestionType.FreeTextId;

        public long Id { get; set; }

        public string Title { get; set; }

        [JsonProperty("active")]
        public bool IsActive { get; set; }

        public string Description { get; set; }

        public bool UserCanManageQuestion { get; set; }

        public bool UserCanAnswerQuestion { get; set; }

        public CompoundValue Type { get; set; }

        public IEnumerable<Answer> PossibleAnswers { get; set; }

        public long DurationInMilliseconds { get; set; }

        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Ids of the answers the user chose.
        /// </summary>
        public IEnumerable<long> SelectedAnswers { get; set; }

        public string PostedTextAnswer { get; set; }

        public IEnumerable<TextualAnswer> TextAnswersByOtherUsers { get; set; }

        public Question()
        {
        }

        public Question(long id, string title, bool isActive, string description, CompoundValue type,
            IEnumerable<Answer> possibleAnswers)
        {
            this.Id = id;
            this.Title = title;
            this.IsActive = isActive;
            this.Description = description;
            this.Type = type;
            this.PossibleAnswers = possibleAnswers;
        }
    }
}
