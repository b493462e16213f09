/*
 * Builds a per-character index over every non-null cell of a DataTable, then uses it to return the
 * rows that share characters with a search text. CreateIndex must run before mergeIndex, because
 * the lookup reads the dictionary that CreateIndex fills. mergeIndex walks the text's characters,
 * groups index entries by row into RowNode scores, and copies each matched row once into a table
 * with the source schema.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Alritec.Framework.Plugin.Core.Controls
{
    class DataTabelSearch
    {
        DataTable _dt;
        /// <summary>
        /// Maps a character to one Node per occurrence in a cell, in row-then-column order, so a
        /// cell holding "aa" yields two entries with the same Index.
        /// </summary>
        private Dictionary<char, List<Node>> dict;

        public DataTabelSearch(DataTable dt)
        {
            this._dt = dt;
        }


        public void CreateIndex()
        {
            // With no table the index is never built.
            if (_dt == null)
                return;
            dict = new Dictionary<char, List<Node>>();
            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                DataRow dr = _dt.Rows[i];
                for (int j = 0; j < dr.ItemArray.Length; j++)
                {
                    object o = dr.ItemArray[j];
                    if(o=="")
                        continue;
                    if (o== null)
                        continue;
                    String s = o.ToString();
                    foreach (char c in s)
                    {

                        if (dict.ContainsKey(c))
                        {
                            List<Node> list = dict[c];
                            // Index is the character's first position in the cell, found by
                            // IndexOf, not the loop position.
                            list.Add(new Node { RowIndex = i, ColumnIndex = j, Index = s.IndexOf(c) });
                        }
                        else
                        {
                            List<Node> list = new List<Node>();
                            Node n=new Node { RowIndex = i, ColumnIndex = j, Index = s.IndexOf(c) };
                            list.Add(n);
                            dict.Add(c, list);
                           
                        }

                    }

                }


            }
        }

        /// <summary>
        /// When text is empty, this returns an empty table with the source columns.
        /// </summary>
        public DataTable mergeIndex(String text)
        {
            List<RowNode> rownodelist = new List<RowNode>();
            foreach (char chr in text)
            {

                if (!dict.ContainsKey(chr))
                {
                    // A character absent from the index stops the scan, but rows matched by
                    // earlier characters are still returned.
                    break;
                }
                List<Node> list = dict[chr];
                RowNode pre=null;
                foreach (var node in list)
                {
                    // Consecutive entries for the same row extend that row's RowNode, since the
                    // list is ordered by row.
                    if (pre!=null && node.RowIndex==pre.RowIndex)
                    {
                        // The distance term is an integer before the division: with text length 2
                        // and pre.Value 0.5, equal positions give (2/2)*0.5 = 0.5, and a gap of 3
                        // gives (-1/2)*0.5 = -0.25. This also overwrites Value on the Node held in
                        // the index.
                        node.Value = ((1 - Math.Abs(node.Index - pre.Nodes.Last().Index)+ 1) / (float)(text.Length)) * pre.Value;
                        pre.Value = node.Value;
                        pre.Nodes.Add(node);
                    }
                    else
                    {

                        // A new row starts at 1 divided by the text length, for example 0.25 for a
                        // four-character text.
                        node.Value = (1 / (float)(text.Length) );
                        RowNode row = new RowNode();
                        row.RowIndex = node.RowIndex;
                        row.Value = node.Value;
                        row.Nodes = new List<Node>();
                        row.Nodes.Add(node);
                        
                        pre = row;
                        rownodelist.Add(row);


                    }
                }
            }
            DataTable table = _dt.Clone();
            HashSet<int> addedRows = new HashSet<int>();
            foreach (var p in rownodelist)
            {
                // A row found by several characters is copied only once, in the order of its first
                // match.
                if (!addedRows.Add(p.RowIndex))
                    continue;
                DataRow dr = _dt.Rows[p.RowIndex];
                DataRow dr1 = table.NewRow();
                for (int j = 0; j < dr.ItemArray.Length; j++)
                {

                    // Values are copied by column position, which lines up because the table came
                    // from Clone.
                    dr1[j] = dr.ItemArray[j];
                }
                table.Rows.Add(dr1);
            }
            return table;
        }

        public class Node {
            public int RowIndex;
            public int ColumnIndex;
            public int Index;
            public float Value;
        }

        public class RowNode {
            public int RowIndex;
            public float Value;
            public List<Node> Nodes;
        }
    }
}
