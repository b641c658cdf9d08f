using System;

namespace NorviMex.Droid.ViewModels
{
    /// <summary>
    /// Pairs a changed object with the kind of change.
    /// </summary>
    public class DataChangeEvent<TObject> where TObject : class
    {
        public TObject ChangeObject { get; private set; }
        public DataChangeType Change { get; private set; }

        public DataChangeEvent(TObject changeObject, DataChangeType change)
        {
            // Only None may carry a null object; every other change type needs the
            // object.
            if (change != DataChangeType.None && changeObject == null)
                throw new ArgumentNullException(nameof(changeObject));

            ChangeObject = changeObject;
            Change = change;
        }
    }
}
