/*
 * Question type identifiers 1, 2 and 3, exposed both as integer constants and as CompoundValue
 * properties.
 */
namespace NorviMex.Common.DataModels.Enumerations
{
    public static class QuestionType
    {
        public const int MultipleSelectionId = 1;
        public const int SingleSelectionId = 2;
        public const int FreeTextId = 3;
        /// <summary>
        /// Each get builds a new CompoundValue from the matching constant, so repeated reads return
        /// distinct instances.
        /// </summary>
        public static CompoundValue MultipleSelection
        {
            get
            {
                return new CompoundValue(MultipleSelectionId);
            }
        }

        public static CompoundValue SingleSelection
        {
            get
            {
                return new CompoundValue(SingleSelectionId);
            }
        }

        public static CompoundValue FreeText
        {
            get
            {
                return new CompoundValue(FreeTextId);
            }
        }
    }
}
