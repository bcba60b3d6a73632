namespace questnotesWebSite.Extend
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// ビジュアルツリー用拡張メソッドです。
    /// </summary>
    public static class VisualTreeEnumeration
    {
        /// <summary>
        /// 指定したオブジェクトのビジュアル子孫要素を取得します。
        /// </summary>
        /// <param name="root">基準オブジェクト。</param>
        /// <param name="depth">深さ。</param>
        /// <returns>オブジェクト一覧。</returns>
        public static IEnumerable<DependencyObject> Descendents(this DependencyObject root, int depth)
        {
            // Only direct children are counted here; deeper levels come from the recursive call
            // below.
            var childrenCount = VisualTreeHelper.GetChildrenCount(root);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(root, i);
                yield return child;
                if (depth > 0)
                {
                    // depth is decremented once per level, so every sibling recurses with the same
                    // budget: with depth 2, each child recurses with 1.
                    foreach (var descendant in Descendents(child, depth - 1))
                    {
                        yield return descendant;
                    }
                }
            }
        }

        /// <summary>
        /// 指定したオブジェクトのビジュアル子孫要素を取得します。
        /// </summary>
        /// <param name="root">基準オブジェクト。</param>
        /// <returns>オブジェクト一覧。</returns>
        public static IEnumerable<DependencyObject> Descendents(this DependencyObject root)
        {
            // int.MaxValue makes the walk effectively unlimited, since the per-level decrement
            // never reaches zero in a real tree.
            return Descendents(root, int.MaxValue);
        }

        /// <summary>
        /// 指定したオブジェクトのビジュアル祖先要素を取得します。
        /// </summary>
        /// <param name="root">基準オブジェクト。</param>
        /// <returns>オブジェクト一覧。</returns>
        public static IEnumerable<DependencyObject> Ancestors(this DependencyObject root)
        {
            // The root itself is never yielded; the walk starts at its parent and stops at the
            // first null parent.
            var obj = VisualTreeHelper.GetParent(root);
            while (obj != null)
            {
                yield return obj;
                obj = VisualTreeHelper.GetParent(obj);
            }
        }
    }
}
