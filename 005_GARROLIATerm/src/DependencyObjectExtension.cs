/*
 * Collects every visual descendant of d that is a TChild, walking depth-first through
 * VisualTreeHelper so each match comes before its own descendants; d itself is never included.
 */
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;

namespace GARROLIA_Term
{
    public static class DependencyObjectExtension
    {
        public static List<TChild> FindChildren<TChild>(this DependencyObject d) where TChild : DependencyObject
        {
            List<TChild> childList = new List<TChild>();
            int childrenCount = VisualTreeHelper.GetChildrenCount(d);
            for (int i = 0; i < childrenCount; i++)
            {
                DependencyObject tChild = VisualTreeHelper.GetChild(d, i);

                if (tChild is TChild)
                    childList.Add(tChild as TChild);

                // The walk recurses into every child, matched or not, so matches nested inside a
                // match are also returned.
                List<TChild> subLsit = FindChildren<TChild>(tChild);
                foreach (TChild rChild in subLsit)
                    childList.Add(rChild);
            }

            return childList;
        }
    }
}
