using System;
using System.Collections.Generic;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// Name of a function and its place among the functions of the same tree node (Siblings):
    /// InsertAfter/InsertBefore name the siblings (comma separated) it must follow or precede.
    /// </summary>
    public sealed partial class Function
    {
        internal string Name
        {
            get { return _name; }
        }

        /// <summary>The functions of the tree node this one belongs to, itself included.</summary>
        internal List<Function> Siblings { get; set; }

        /// <summary>
        /// Indices (in Siblings) of the functions that must come before this one, deepest first; with
        /// withSelf this function's own index ends the list. Returns true, with the indices of the
        /// cycle, when the orders loop back on themselves.
        /// </summary>
        internal bool GetSortSequence(bool withSelf, out List<int> sortSeq, out List<int> cycleFuncIndices)
        {
            sortSeq = new List<int>();
            cycleFuncIndices = new List<int>();
            int self = Siblings.IndexOf(this);
            List<int> path = new List<int>();
            bool hasCycle = Visit(self, path, new bool[Siblings.Count], sortSeq, cycleFuncIndices);
            if (!withSelf)
            {
                sortSeq.Remove(self);
            }
            return hasCycle;
        }

        private bool Visit(int index, List<int> path, bool[] done, List<int> sortSeq, List<int> cycle)
        {
            if (path.Contains(index))
            {
                cycle.AddRange(path.GetRange(path.IndexOf(index), path.Count - path.IndexOf(index)));
                return true;
            }
            if (done[index])
            {
                return false;
            }
            path.Add(index);
            for (int j = 0; j < Siblings.Count; j++)
            {
                if (j != index && MustPrecede(Siblings[j], Siblings[index]) && Visit(j, path, done, sortSeq, cycle))
                {
                    return true;
                }
            }
            path.RemoveAt(path.Count - 1);
            done[index] = true;
            sortSeq.Add(index);
            return false;
        }

        private static bool MustPrecede(Function first, Function second)
        {
            return Names(second.InsertAfter).Contains(first.Name) || Names(first.InsertBefore).Contains(second.Name);
        }

        private static List<string> Names(string list)
        {
            List<string> names = new List<string>();
            if (!string.IsNullOrEmpty(list))
            {
                foreach (string name in list.Split(','))
                {
                    names.Add(name.Trim());
                }
            }
            return names;
        }
    }
}
