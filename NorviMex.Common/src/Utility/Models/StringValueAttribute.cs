using System;

namespace NorviMex.Common.Utility.Models
{
    /// <summary>
    /// Gives an enumeration member the string that stands for it on the wire.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            this.Value = value;
        }

        public string Value { get; private set; }
    }
}
