using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuadeVik
{
    public delegate void DeActivateEventHandler();

    /// <summary>
    /// A balloon with a title, an icon and a text beside its parent control. It closes on a left
    /// click in the parent's window, which MessageTool reports.
    /// </summary>
    public class MDBalloonTip
    {
        public enum eBalloonAlignment { BottomRight, BottomLeft, TopRight, TopLeft }

        public Control Parent;
        public eBalloonAlignment Align = eBalloonAlignment.BottomRight;
        public ToolTipIcon TitleIcon = ToolTipIcon.None;
        public string Title = "";
        public string Text = "";

        private ToolTip Tip;
        private MessageTool ParentMessages;

        public void Show()
        {
            Dispose();
            Tip = new ToolTip();
            Tip.IsBalloon = true;
            Tip.ToolTipIcon = TitleIcon;
            Tip.ToolTipTitle = Title;

            ParentMessages = new MessageTool();
            ParentMessages.AssignHandle(Parent.Handle);
            ParentMessages.DeActivate += new DeActivateEventHandler(Close);

            bool right = Align == eBalloonAlignment.BottomRight || Align == eBalloonAlignment.TopRight;
            bool bottom = Align == eBalloonAlignment.BottomRight || Align == eBalloonAlignment.BottomLeft;
            Tip.Show(Text, Parent, new Point(right ? Parent.Width : 0, bottom ? Parent.Height : 0));
        }

        /// <summary>
        /// Moves the balloon to a point given in screen coordinates.
        /// </summary>
        public void SetBalloonPosition(int x_, int y_)
        {
            if (Tip != null)
            {
                Tip.Show(Text, Parent, Parent.PointToClient(new Point(x_, y_)));
            }
        }

        private void Close()
        {
            if (Tip != null)
            {
                Tip.Hide(Parent);
                Tip.Dispose();
                Tip = null;
            }
        }

        public void Dispose()
        {
            Close();
            if (ParentMessages != null)
            {
                ParentMessages.ReleaseHandle();
                ParentMessages = null;
            }
        }
    }
}
