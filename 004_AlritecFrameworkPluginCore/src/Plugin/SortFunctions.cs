/*
 * Orders a list of functions so that the indices each function reports through GetSortSequence are
 * placed before that function, with each function placed only once. Sort resets the shared state
 * (the result list and a per-index flag array) and then calls Sort_Func for every index. Sort_Func
 * reads and updates that state, so it depends on Sort having set it up. When a function reports a
 * cycle, message boxes are shown, the names are logged, and a CyclicDependException stops the
 * whole sort.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core.Properties;
using Alritec.Framework.Plugin.Core.Util;
using Alritec.Framework.Plugin.Core.Proxy;
using log4net;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    internal sealed class SortFunctions
    {
        private static readonly ILog log = LogUtil.GetLogger<SortFunctions>();

        private List<Function>                  functions;
        /// <summary>
        /// A bool[] held as object, with one flag per index of functions; a flag becomes true once
        /// that function is in sortedFunctions.
        /// </summary>
        private object                          sorted;
        private List<Function>                  sortedFunctions;
        private Dictionary<string, int>         indexOfName;

        internal SortFunctions(List<Function> functions)
        {
            this.functions = functions;
        }

        /// <summary>
        /// Example: functions [A, B, C], where A's sort sequence is [2] and B's is empty. For i=0,
        /// C is added, then A; for i=1, B is added; for i=2, C is already flagged. The result is
        /// [C, A, B].
        /// </summary>
        internal List<Function> Sort()
        {
            sortedFunctions = new List<Function>();
            indexOfName     = new Dictionary<string, int>();
            sorted          = new bool[functions.Count];

            // relevant function to the caller function
            for (int i = 0; i < functions.Count; i++)
            {
                Sort_Func(i);
            }

            // irrelevant function to the caller function
            for (int i = 0; i < functions.Count; i++)
            {
                if (!((bool[])sorted)[i])
                {
                    Sort_Func(i);
                }
            }

            return sortedFunctions;
        }

        private void Sort_Func(int functionIndex)
        {
            List<int> sortSeq;
            bool hasCycle;
            List<int> cycleFuncIndices;
            string s1;
            string s2;

            if (!((bool[])sorted)[functionIndex])
            {
                hasCycle = functions[functionIndex].GetSortSequence(false, out sortSeq, out cycleFuncIndices);

                // After a throw, sortedFunctions is left holding only the functions placed so far.
                if (hasCycle)
                {
                    // Builds one text from the error resources, with one function name per line;
                    // each function in the cycle also gets its own message box before the summary
                    // box.
                    s1 = Resources.ErrCycleDepends + Resources.CycleFunctions + "\r\n";
                    foreach (int x in cycleFuncIndices)
                    {
                        s1 = s1 + functions[x].Name + "\r\n";
                        MessageBox.Show(functions[x].Name + "功能禁用，启用"+ functions[x].Name + "功能失败" , Resources.ErrorHint, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        log.ErrorFormat(Resources.LogComponentLoad, functions[x].Name);
                    }

                    MessageBox.Show(s1, Resources.ErrorHint, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    log.ErrorFormat(Resources.LogComponentLoad, s1);
                    
                    throw new CyclicDependException(s1);
                }
                else
                {
                    log.DebugFormat(Resources.LogComponentLoad, functions[functionIndex].Name, sortedFunctions.Count);

                    // Indices are added in the order GetSortSequence returns them, and indices
                    // already flagged are skipped, so a prerequisite shared by two functions
                    // appears only once.
                    foreach (int x in sortSeq)
                    {
                        if (((bool[])sorted)[x])
                        {
                            continue;
                        }

                        sortedFunctions.Add(functions[x]);
                        ((bool[])sorted)[x] = true;
                    }

                    // The function itself goes after its whole sequence, so it always follows the
                    // entries that sequence contributed.
                    sortedFunctions.Add(functions[functionIndex]);
                    ((bool[])sorted)[functionIndex] = true;
                }
            }
            else
            {
                // An already placed function is only logged, and only when its name is
                // "DebugModule".
                if (string.Equals(functions[functionIndex].Name, "DebugModule"))
                {
                    s2 = "debug module : sorted = true" + functions[functionIndex].Name;
                    log.Debug(s2);
                }
            }
        }
    }
}
