/*
 * Pairs a string value with a string tag; the constructor fixes both.
 */
namespace NorviMex.Common.DataModels
{
    public class TaggedValue
    {
        public string Tag { get; private set; }
        public string Value { get; private set; }

        public TaggedValue(string tag, string value)
        {
            this.Tag = tag;
            this.Value = value;
        }
    }
}
