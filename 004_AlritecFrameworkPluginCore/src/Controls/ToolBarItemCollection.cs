/*
 * A list of ToolBarItem held in an ArrayList that raises Changed after every mutation: Add,
 * Insert, Remove, RemoveAt, Clear and the indexer setter. Lookups and enumeration raise nothing,
 * and enumeration yields untyped objects.
 */
using System;
using System.Collections;

namespace Alritec.Framework.Plugin.Core.Controls
{
    /// <summary>
    /// 二级菜单子项目集合
    /// </summary>
    public class ToolBarItemCollection : IEnumerable
    {
        #region 定义

        private ArrayList items = new ArrayList();

        public event EventHandler Changed;

        #endregion

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
        public int Count { get { return items.Count; } }
        public int Add(ToolBarItem item)
        {
            int rtn = items.Add(item);
            RaiseChanged();
            return rtn;
        }

        public void Clear()
        {
            items.Clear();
            RaiseChanged();
        }

        public bool Contains(ToolBarItem item)
        {
            return items.Contains(item);
        }

        public int IndexOf(ToolBarItem item)
        {
            return items.IndexOf(item);
        }

        public void Remove(ToolBarItem item)
        {
            // Changed is raised even when the item was not in the list.
            items.Remove(item);
            RaiseChanged();
        }

        public void RemoveAt(int index)
        {
            // An index out of range throws an ArgumentOutOfRangeException before Changed is
            // raised.
            items.RemoveAt(index);
            RaiseChanged();
        }
        public void Insert(int index, ToolBarItem item)
        {
            items.Insert(index, item);
            RaiseChanged();
        }

        public ToolBarItem this[int index]
        {
            set { items[index] = value; RaiseChanged(); }
            get { return (ToolBarItem)items[index]; }
        }

        private void RaiseChanged()
        {
            // The null check covers the case of no subscribers; Clear on an empty list still
            // notifies.
            if (Changed != null)
            {
                Changed(this, new EventArgs());
            }
        }
    }
}
