using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Ein Button ohne Rahmen, der nur sein Bild zeigt.
    /// </summary>
    public class FramelessImageButton : Button
    {
        public FramelessImageButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }
    }
}
