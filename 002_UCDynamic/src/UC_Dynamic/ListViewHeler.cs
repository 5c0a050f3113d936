/*
 * Pushes one dependency property value onto every ListViewItem container currently in a ListView's
 * visual tree. SetListViewItemAutomationProperties gets the containers from
 * GetListViewItemsFromList, which searches depth-first through FindChildrenOfType and GetChildren.
 * The results are produced lazily, one at a time, as the foreach walks them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic
{
    #region ListViewHeler
    internal static class ListViewHeler
    {
        internal static void SetListViewItemAutomationProperties(ListView listView, DependencyProperty dp, object value)
        {
            // Any failure while walking the tree or setting the value is swallowed, so the value
            // may be only partly applied and the caller is not told.
            try
            {
                // Only containers already in the visual tree are found, so callers run a layout
                // pass first, as the Loaded handler of UC_NB_MicrosoftAPP does.
                if (listView != null && listView.Items != null && listView.Items.Count > 0)
                {
                    var items = GetListViewItemsFromList(listView);

                    foreach (ListViewItem lvi in items)
                    {
                        lvi.SetValue(dp, value);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        internal static IEnumerable<ListViewItem> GetListViewItemsFromList(ListView lv)
        {
            var objects = FindChildrenOfType<ListViewItem>(lv);
            return objects;
        }

        /// <summary>
        /// A match is returned without searching inside it, so a T nested inside another T is never
        /// reported.
        /// </summary>
        internal static IEnumerable<T> FindChildrenOfType<T>(this DependencyObject ob) where T : class
        {
            foreach (DependencyObject child in GetChildren(ob))
            {
                T castedChild = child as T;
                if (castedChild != null)
                {
                    yield return castedChild;
                }
                else
                {
                    foreach (T internalChild in FindChildrenOfType<T>(child))
                    {
                        yield return internalChild;
                    }
                }
            }
        }

        internal static IEnumerable<DependencyObject> GetChildren(this DependencyObject ob)
        {
            int childCount = VisualTreeHelper.GetChildrenCount(ob);

            for (int i = 0; i < childCount; i++)
            {
                yield return VisualTreeHelper.GetChild(ob, i);
            }
        }
    }
    #endregion
}
