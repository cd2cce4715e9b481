/*
 * Empties an ObservableCollection from the last index down, so each item raises its own remove
 * notification rather than one reset.
 */
using System.Collections.ObjectModel;

namespace RensaNix.CatRun.Utility
{
    public static class ObservableCollectionExtensions
    {
        public static void ClearOneByOne<T>(this ObservableCollection<T> observableCollection)
        {
            for (int i = observableCollection.Count - 1; i >= 0 ; i--)
            {
                observableCollection.RemoveAt(i);
            }
        }
    }
}
