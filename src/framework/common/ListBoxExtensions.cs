/*
 * Adds ListBox helpers to clear the selection and to test whether any item's ToString text equals
 * a string under current-culture rules.
 */
using System;
using System.Windows.Forms;

namespace com.mivenia.framework.common
{
    public static class ListBoxExtensions
    {
        public static void SelectNone(this ListBox listBox)
        {
            listBox.ClearSelected();
        }

        public static bool Contains(this ListBox listBox, string text, bool ignoreCase)
        {
            foreach (var item in listBox.Items)
            {
                // Stops at the first match; an empty list yields false.
                if (string.Equals(item.ToString(), text, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
