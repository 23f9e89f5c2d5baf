/*
 * Returns a disposable scope that sets the wait cursor and suspends a control's layout when
 * created, then resumes layout and restores the default cursor when disposed. It is meant for a
 * using block around bulk UI changes.
 */
using System;
using System.Windows.Forms;

namespace com.mivenia.framework.common.ui
{
    public static class Suspender
    {
        /// <summary>
        /// Zeigt die Sanduhr und unterbricht das Layout des Controls bis zum Dispose.
        /// </summary>
        public static IDisposable ShowSandTimerAndSuspend(Control control)
        {
            return new SandTimer(control);
        }

        private sealed class SandTimer : IDisposable
        {
            private readonly Control _control;

            public SandTimer(Control control)
            {
                _control = control;
                Cursor.Current = Cursors.WaitCursor;
                _control.SuspendLayout();
            }

            public void Dispose()
            {
                // Layout resumes before the cursor is reset, so the layout pass still runs under
                // the wait cursor.
                _control.ResumeLayout();
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
