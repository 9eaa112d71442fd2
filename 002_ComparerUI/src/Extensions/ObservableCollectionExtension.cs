/*
 * Replaces a collection's contents in place with one Clear, then one Add per item, so observers
 * see a reset and then one notification for each item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ComparerUI.Extensions
{
    public static class ObservableCollectionExtension
    {
        public static void ReplaceRange<T>(this ObservableCollection<T> observableCollection, IEnumerable<T> enumerable)
        {
            observableCollection.Clear();

            foreach (var item in enumerable) observableCollection.Add(item);
        }
    }
}
