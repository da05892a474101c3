/*
 * Intercepts the messages of a native window it is attached to and raises DeActivate whenever the
 * left mouse button goes down.
 */
using System;
using System.Windows.Forms;

namespace QuadeVik
{
    internal class MessageTool : NativeWindow
    {
        private const Int32 WM_LBUTTONDOWN = 0x201;

        public event DeActivateEventHandler DeActivate;

        /// <summary>
        /// Windows message loop, extended
        /// </summary>
        protected override void WndProc(ref Message m_)
        {

            if ((m_.Msg == WM_LBUTTONDOWN && DeActivate != null))
            {
                DeActivate();
            }

            // The message is forwarded whether or not the event fired, so the click still gets its
            // normal handling.
            base.WndProc(ref m_);
        }
    }
}
