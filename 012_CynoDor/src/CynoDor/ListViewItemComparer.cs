/*
 * Sorts ListView rows by the text of one subitem column using culture-sensitive String.Compare;
 * the parameterless constructor chooses column zero, the item's own text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CynoDor
{
	public class ListViewItemComparer : IComparer 
	{
        private int col;
        public ListViewItemComparer() 
        {
            col = 0;
        }
        public ListViewItemComparer(int column) 
        {
            col = column;
        }
        public int Compare(object x, object y) 
        {
            return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
        }
    }
}
