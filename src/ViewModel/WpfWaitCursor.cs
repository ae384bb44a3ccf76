/*
 * Shows the wait cursor for the span of a using block. It saves the current override cursor, sets
 * Wait, and restores the saved cursor on Dispose.
 */
using System;
using System.Windows.Input;

namespace FillBlank.ViewModel
{
    public class WpfWaitCursor : IDisposable
    {
        private Cursor m_oldCursor;

        public WpfWaitCursor()
        {
            m_oldCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        public void Dispose()
        {
            Mouse.OverrideCursor = m_oldCursor;
        }



    }
}
