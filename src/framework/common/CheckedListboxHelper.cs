/*
 * Sets the check state of CheckedListBox items: all on, all off, or on for the selected items
 * only. Each method changes only the items its loop visits.
 */
using System.Windows.Forms;

namespace com.mivenia.framework.common
{
    public static class CheckedListboxHelper
    {
        public static void CheckAll(CheckedListBox listBox)
        {
            for (var i = 0; i < listBox.Items.Count; i++)
            {
                listBox.SetItemChecked(i, true);
            }
        }

        public static void CheckNone(CheckedListBox listBox)
        {
            for (var i = 0; i < listBox.Items.Count; i++)
            {
                listBox.SetItemChecked(i, false);
            }
        }

        public static void CheckSelected(CheckedListBox listBox)
        {
            // This method only adds checks. Items that are already checked but not selected stay
            // checked.
            foreach (int index in listBox.SelectedIndices)
            {
                listBox.SetItemChecked(index, true);
            }
        }
    }
}
