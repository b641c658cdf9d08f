namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// An identifier with its display name, such as a question type or a company sector.
    /// </summary>
    public class CompoundValue
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public CompoundValue()
        {
        }

        public CompoundValue(int id)
        {
            this.Id = id;
        }

        public CompoundValue(int id, string name)
        {
            this.Id = id;
            this.Name = name;
        }
    }
}
