/*
 * Shows a modal message box in place of the standard one. Each static Show overload builds a new
 * instance, sets the message and caption, and calls SetButtons and, in some overloads, SetIcon.
 * Those calls record the button count, the DialogResult tied to each button slot, and whether the
 * icon and checkbox appear. On first activation LayoutForm reads that state to size the form and
 * place the controls. A button click sets DialogResult from its slot, which closes the dialog and
 * becomes Show's return value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuadeVik
{
    public class MDMessageBox : MDForm
    {
        /// <summary>
        /// These flags are set by SetIcon and SetButtons and pick the branches LayoutForm takes.
        /// </summary>
        bool IconVisible, NoLongerShowVisible;
        /// <summary>
        /// Count of visible buttons, from 1 to 3. It stays 0 if SetButtons matches none of its
        /// cases, and LayoutForm then centres a single button.
        /// </summary>
        int Buttons;
        /// <summary>
        /// DialogResult returned by each slot, left to right. A slot that is never assigned keeps
        /// the default None.
        /// </summary>
        DialogResult Button1, Button2, Button3;

        private IContainer components = null;
        private Label stMessage;
        private PictureBox pbIcon;
        private Button cmdButton3;
        private Button cmdButton2;
        private Button cmdButton1;
        private CheckBox cbNoLongerShow;

        public MDMessageBox()
        {
            IconVisible = NoLongerShowVisible = false;

            // Resources are loaded before SetButtons looks up any button text by key.
            InitializeLocalizedResources(MDForm.QuadeVikResourceAssembly);
            InitializeComponent();
        }

        /// <summary>
        /// Fills slots from the left. For example, YesNoCancel gives slot 1 Yes, slot 2 No and slot
        /// 3 Cancel, with Buttons = 3. Resource keys are shared across sets, so msgButton2 labels
        /// Cancel wherever Cancel appears.
        /// </summary>
        private void SetButtons(MessageBoxButtons buttons_, bool noLongerShow_)
        {
            if (buttons_ == MessageBoxButtons.OK)
            {
                cmdButton1.Visible = true;
                cmdButton1.Text = GetLocalizedString("msgButton1");
                Button1 = DialogResult.OK;
                Buttons = 1;
            }
            else if (buttons_ == MessageBoxButtons.OKCancel)
            {
                cmdButton1.Visible = cmdButton2.Visible = true;
                cmdButton1.Text = GetLocalizedString("msgButton1");
                Button1 = DialogResult.OK;
                cmdButton2.Text = GetLocalizedString("msgButton2");
                Button2 = DialogResult.Cancel;
                Buttons = 2;
            }
            else if (buttons_ == MessageBoxButtons.RetryCancel)
            {
                cmdButton1.Visible = cmdButton2.Visible = true;
                cmdButton1.Text = GetLocalizedString("msgButton3");
                Button1 = DialogResult.Retry;
                cmdButton2.Text = GetLocalizedString("msgButton2");
                Button2 = DialogResult.Cancel;
                Buttons = 2;
            }
            else if (buttons_ == MessageBoxButtons.YesNo)
            {
                cmdButton1.Visible = cmdButton2.Visible = true;
                cmdButton1.Text = GetLocalizedString("msgButton4");
                Button1 = DialogResult.Yes;
                cmdButton2.Text = GetLocalizedString("msgButton5");
                Button2 = DialogResult.No;
                Buttons = 2;
            }
            else if (buttons_ == MessageBoxButtons.YesNoCancel)
            {
                cmdButton1.Visible = cmdButton2.Visible = cmdButton3.Visible = true;
                cmdButton1.Text = GetLocalizedString("msgButton4");
                Button1 = DialogResult.Yes;
                cmdButton2.Text = GetLocalizedString("msgButton5");
                Button2 = DialogResult.No;
                cmdButton3.Text = GetLocalizedString("msgButton2");
                Button3 = DialogResult.Cancel;
                Buttons = 3;
            }
            else if (buttons_ == MessageBoxButtons.AbortRetryIgnore)
            {
                cmdButton1.Visible = cmdButton2.Visible = cmdButton3.Visible = true;
                cmdButton1.Text = GetLocalizedString("msgButton6");
                Button1 = DialogResult.Abort;
                cmdButton2.Text = GetLocalizedString("msgButton3");
                Button2 = DialogResult.Retry;
                cmdButton3.Text = GetLocalizedString("msgButton7");
                Button3 = DialogResult.Ignore;
                Buttons = 3;
            }

            // The checkbox is shown only when the caller passes true. Otherwise it stays as the
            // designer left it.
            if (noLongerShow_)
            {
                NoLongerShowVisible = true;
                cbNoLongerShow.Visible = true;
            }
        }

        /// <summary>
        /// For None, IconVisible stays false, and LayoutForm moves the message into the icon's
        /// place.
        /// </summary>
        private void SetIcon(MessageBoxIcon icon_)
        {
            if (icon_ == MessageBoxIcon.None)
            {
                return;
            }

            IconVisible = true;
            pbIcon.Visible = true;

            // Each system icon is converted to a bitmap so the PictureBox can show it.
            if (MessageBoxIcon.Asterisk == icon_)
            { pbIcon.Image = SystemIcons.Asterisk.ToBitmap(); }
            else if (MessageBoxIcon.Error == icon_)
            { pbIcon.Image = SystemIcons.Error.ToBitmap(); }
            else if (MessageBoxIcon.Exclamation == icon_)
            { pbIcon.Image = SystemIcons.Exclamation.ToBitmap(); }
            else if (MessageBoxIcon.Hand == icon_)
            { pbIcon.Image = SystemIcons.Hand.ToBitmap(); }
            else if (MessageBoxIcon.Information == icon_)
            { pbIcon.Image = SystemIcons.Information.ToBitmap(); }
            else if (MessageBoxIcon.Question == icon_)
            { pbIcon.Image = SystemIcons.Question.ToBitmap(); }
            else if (MessageBoxIcon.Hand == icon_)
            { pbIcon.Image = SystemIcons.Shield.ToBitmap(); }
            else if (MessageBoxIcon.Warning == icon_)
            { pbIcon.Image = SystemIcons.Warning.ToBitmap(); }
        }

        /// <summary>
        /// Compute how much size it will take to show this string. 
        /// Note that you do need to pass the maxWidth as guidance.
        /// </summary>
        private Size MeasureString(string str_, int maxWidth_, int maxHeight_)
        {
            Graphics graphics = CreateGraphics();
            // The text wraps at maxWidth_, and the height grows with the wrapped lines. Appending
            // " pad" adds a little width to the measurement.
            SizeF sizeF = graphics.MeasureString(str_ + " pad", SystemFonts.DialogFont, maxWidth_);
            graphics.Dispose();
            // Rounding up keeps a fractional measure from clipping the text. For example, 200.3 px
            // becomes 201.
            return new Size((int)Math.Ceiling(sizeF.Width), (int)Math.Ceiling(sizeF.Height));
        }

        /// <summary>
        /// This method will lay out the dynamic content in the form 
        /// before the form is shown.
        /// </summary>
        private void LayoutForm()
        {
            // The icon's top-left offset is the margin unit for all spacing. The designed client
            // size is a floor the form never shrinks below.
            int px = pbIcon.Left;
            int py = pbIcon.Top;
            int fw = this.ClientSize.Width;
            int fh = this.ClientSize.Height;
            // The wrap width is capped at 60% of the working area. For example, a 1920 px wide
            // area caps it at 1152 px.
            Size stMessageMaxSize = MeasureString(stMessage.Text, 
                (int)(SystemInformation.WorkingArea.Width * 0.6), (int)(SystemInformation.WorkingArea.Height * 0.6));//set upper cap
            
            stMessage.Width = stMessageMaxSize.Width;
            stMessage.Height = stMessageMaxSize.Height;

            if (IconVisible)
            {
                // Width is the icon, three margins (left, gap and right), the text and both
                // borders. For example, icon 32, px 12, text 300 and border 1 give 370.
                this.Width = Math.Max(pbIcon.Width + px * 3 + stMessageMaxSize.Width 
                    + SystemInformation.FixedFrameBorderSize.Width * 2, fw);
                // Height is three vertical margins, the button row, the taller of icon and text,
                // the caption bar and the border.
                this.Height = Math.Max(py * 3 + cmdButton1.Height + Math.Max(pbIcon.Height, stMessageMaxSize.Height)
                    + SystemInformation.CaptionHeight + SystemInformation.FixedFrameBorderSize.Height, fh);
            }
            else
            {
                // With no icon, the text and checkbox shift left into the icon's column.
                stMessage.Left = px;
                cbNoLongerShow.Left = px;

                this.Width = Math.Max(px * 2 + SystemInformation.FixedFrameBorderSize.Width * 2 
                    + stMessageMaxSize.Width, fw);
                this.Height = Math.Max(py * 3 + cmdButton1.Height + stMessageMaxSize.Height 
                    + SystemInformation.CaptionHeight + SystemInformation.FixedFrameBorderSize.Height, fh);
            }

            if (NoLongerShowVisible)
            {
                // The checkbox sits one margin below the message. The form grows by one margin
                // plus the checkbox height, and the buttons move below it.
                cbNoLongerShow.Top = stMessage.Top + stMessage.Height + py;
                this.Height += py + cbNoLongerShow.Height;

                cmdButton1.Top = stMessage.Top + stMessage.Height + py * 2 + cbNoLongerShow.Height;
                cmdButton2.Top = stMessage.Top + stMessage.Height + py * 2 + cbNoLongerShow.Height;
                cmdButton3.Top = stMessage.Top + stMessage.Height + py * 2 + cbNoLongerShow.Height;
            }
            else
            {
                if (IconVisible)
                {
                    // With an icon, the buttons sit one margin below whichever is taller, text or
                    // icon.
                    cmdButton1.Top = stMessage.Top + Math.Max(stMessage.Height, pbIcon.Height) + py;
                    cmdButton2.Top = stMessage.Top + Math.Max(stMessage.Height, pbIcon.Height) + py;
                    cmdButton3.Top = stMessage.Top + Math.Max(stMessage.Height, pbIcon.Height) + py;
                }
                else
                {
                    cmdButton1.Top = stMessage.Top + stMessage.Height + py;
                    cmdButton2.Top = stMessage.Top + stMessage.Height + py;
                    cmdButton3.Top = stMessage.Top + stMessage.Height + py;
                }
            }

            // The button row is centred. For 3 buttons, the row is three widths plus two gaps. For
            // example, width 370, button 75, px 12 and border 1 give (370-225-24)/2-1 = 59, and
            // the other buttons go at 146 and 233.
            if (3 == Buttons)
            {
                cmdButton1.Left = (this.Width - cmdButton1.Width * 3 - px * 2) / 2
                    - SystemInformation.FixedFrameBorderSize.Width;
                cmdButton2.Left = cmdButton1.Left + cmdButton1.Width + px;
                cmdButton3.Left = cmdButton2.Left + cmdButton2.Width + px;
            }
            else if (2 == Buttons)
            {
                cmdButton1.Left = (this.Width - cmdButton1.Width * 2 - px) / 2
                    - SystemInformation.FixedFrameBorderSize.Width;
                cmdButton2.Left = cmdButton1.Left + cmdButton1.Width + px;
            }
            else
            { 
                // A single button is centred the same way. This branch also covers Buttons = 0.
                cmdButton1.Left = (this.Width - cmdButton1.Width) / 2
                    - SystemInformation.FixedFrameBorderSize.Width;
            }
        }

        /// <summary>
        /// Each overload creates a new box, shows it modally and disposes of it. A box is never
        /// reused between calls.
        /// </summary>
        public static DialogResult Show(string text_)
        {
            MDMessageBox box = new MDMessageBox();
            box.stMessage.Text = text_;
            box.SetButtons(MessageBoxButtons.OK, false);
            // ShowDialog blocks until a button sets DialogResult. Closing the window instead
            // returns Cancel.
            DialogResult result = box.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so each overload disposes it
            // explicitly.
            box.Dispose();
            return result;
        }

        public static DialogResult Show(string text_, string caption_)
        {
            MDMessageBox box = new MDMessageBox();
            box.stMessage.Text = text_;
            box.Text = caption_;
            box.SetButtons(MessageBoxButtons.OK, false);
            DialogResult result = box.ShowDialog();
            box.Dispose();
            return result;
        }

        public static DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_)
        {
            MDMessageBox box = new MDMessageBox();
            box.stMessage.Text = text_;
            box.Text = caption_;
            box.SetButtons(buttons_, false);
            DialogResult result = box.ShowDialog();
            box.Dispose();
            return result;
        }

        /// <summary>
        /// Passing true shows the checkbox. Afterwards the reference holds whether it was ticked,
        /// so the caller can remember the choice.
        /// </summary>
        public static DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_, ref bool noLongerShow_)
        {
            MDMessageBox box = new MDMessageBox();
            box.stMessage.Text = text_;
            box.Text = caption_;
            box.SetButtons(buttons_, noLongerShow_);
            DialogResult result = box.ShowDialog();
            // The checkbox state is read before Dispose, because the checkbox is disposed along
            // with the form.
            noLongerShow_ = box.cbNoLongerShow.Checked;
            box.Dispose();
            return result;
        }

        public static DialogResult Show(string text_, string caption_, MessageBoxButtons buttons_, MessageBoxIcon icon_)
        {
            MDMessageBox box = new MDMessageBox();
            box.stMessage.Text = text_;
            box.Text = caption_;
            box.SetButtons(buttons_, false);
            // The order of SetButtons and SetIcon does not matter here. Both only set fields and
            // controls, and layout waits until activation.
            box.SetIcon(icon_);
            DialogResult result = box.ShowDialog();
            box.Dispose();
            return result;
        }

        public static DialogResult Show(string text_, string caption_, 
            MessageBoxButtons buttons_, MessageBoxIcon icon_, ref bool noLongerShow_)
        {
            MDMessageBox box = new MDMessageBox();
            box.stMessage.Text = text_;
            box.Text = caption_;
            box.SetButtons(buttons_, noLongerShow_);
            box.SetIcon(icon_);
            DialogResult result = box.ShowDialog();
            noLongerShow_ = box.cbNoLongerShow.Checked;
            box.Dispose();
            return result;
        }

        #region Event Handlers
        /// <summary>
        /// Layout waits until the first activation, after Show has set the text, buttons and icon,
        /// so the measurements reflect them. Run again, it would start from the size it set.
        /// </summary>
        private void MDMessageBox_Activated(object sender, EventArgs e)
        {
            // Removing the handler before layout means later focus changes, such as switching back
            // to this window, do not lay out the form again.
            this.Activated -= new EventHandler(this.MDMessageBox_Activated);
            LayoutForm();
        }

        private void cmdButton1_Click(object sender, EventArgs e)
        {
            // A DialogResult other than None closes the modal form.
            DialogResult = Button1;
        }

        private void cmdButton2_Click(object sender, EventArgs e)
        {
            DialogResult = Button2;
        }

        private void cmdButton3_Click(object sender, EventArgs e)
        {
            DialogResult = Button3;
        }
        #endregion

        /// <summary>
        /// components is never assigned in this class, so it stays null. The base class disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes, texts and default visibility come from the form's resources.
        /// UseMnemonic is false so that an ampersand in the message shows literally. The Activated
        /// handler added here is removed on first activation.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MDMessageBox));
            this.stMessage = new Label();
            this.pbIcon = new PictureBox();
            this.cmdButton3 = new Button();
            this.cmdButton2 = new Button();
            this.cmdButton1 = new Button();
            this.cbNoLongerShow = new CheckBox();
            ((ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // stMessage
            // 
            this.stMessage.BackColor = Color.Transparent;
            resources.ApplyResources(this.stMessage, "stMessage");
            this.stMessage.Name = "stMessage";
            this.stMessage.UseMnemonic = false;
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = Color.Transparent;
            resources.ApplyResources(this.pbIcon, "pbIcon");
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.TabStop = false;
            // 
            // cmdButton3
            // 
            resources.ApplyResources(this.cmdButton3, "cmdButton3");
            this.cmdButton3.Name = "cmdButton3";
            this.cmdButton3.UseVisualStyleBackColor = true;
            this.cmdButton3.Click += new EventHandler(this.cmdButton3_Click);
            // 
            // cmdButton2
            // 
            resources.ApplyResources(this.cmdButton2, "cmdButton2");
            this.cmdButton2.Name = "cmdButton2";
            this.cmdButton2.UseVisualStyleBackColor = true;
            this.cmdButton2.Click += new EventHandler(this.cmdButton2_Click);
            // 
            // cmdButton1
            // 
            resources.ApplyResources(this.cmdButton1, "cmdButton1");
            this.cmdButton1.Name = "cmdButton1";
            this.cmdButton1.UseVisualStyleBackColor = true;
            this.cmdButton1.Click += new EventHandler(this.cmdButton1_Click);
            // 
            // cbNoLongerShow
            // 
            this.cbNoLongerShow.BackColor = Color.Transparent;
            resources.ApplyResources(this.cbNoLongerShow, "cbNoLongerShow");
            this.cbNoLongerShow.Name = "cbNoLongerShow";
            this.cbNoLongerShow.UseVisualStyleBackColor = false;
            // 
            // MDMessageBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cbNoLongerShow);
            this.Controls.Add(this.cmdButton3);
            this.Controls.Add(this.cmdButton2);
            this.Controls.Add(this.cmdButton1);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.stMessage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MDMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Activated += new EventHandler(this.MDMessageBox_Activated);
            ((ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
