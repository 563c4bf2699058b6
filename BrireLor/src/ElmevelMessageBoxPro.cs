/*
 * Shows a modal, right-to-left message dialog and reports which of its up to three buttons closed
 * it. The static show overloads narrow down to the seven-argument one. That overload creates the
 * private dialog form, calls its ShowDialog and disposes it when the call returns. The form's
 * constructor sizes it from fixed layout constants plus border sizes it measures. ShowDialog then
 * picks the icon and sound, wraps and places the message, fits the optional detail strip and the
 * buttons, and widens or heightens the form as needed. It blocks until a button or Escape sets the
 * answer, and a click on the detail strip slides it open or closed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Media;
using System.ComponentModel;
using System.Reflection;

namespace BrireLor
{
    public static class ElmevelMessageBoxPro
    {
        /// <summary>
        /// Discards the dialog's answer, so the result is always NONE and this overload only suits
        /// one-button notices. Title and detail are null, so the title falls back to the assembly
        /// name and no detail strip is shown.
        /// </summary>
        public static ElmevelMessageBoxPro.result show(string inMessage)
        {
            ElmevelMessageBoxPro.show(inMessage, null, null, "بستن", null, null, ElmevelMessageBoxPro.iconType.NONE);
            return ElmevelMessageBoxPro.result.NONE;
        }

        /// <summary>
        /// Maps the button preset to captions: OK and CLOSE fill only Button1, and YES_NO fills
        /// Button1 and Button2. A value outside the three enum members, e.g. (buttonType)7, returns
        /// NONE without showing anything.
        /// </summary>
        public static ElmevelMessageBoxPro.result show(string inMessage, string inTitle, ElmevelMessageBoxPro.buttonType inButton, ElmevelMessageBoxPro.iconType inIcon)
        {
            switch (inButton)
            {
                case ElmevelMessageBoxPro.buttonType.OK:
                    return ElmevelMessageBoxPro.show(inMessage, inTitle, null, "تایید", null, null, inIcon);
                case ElmevelMessageBoxPro.buttonType.CLOSE:
                    return ElmevelMessageBoxPro.show(inMessage, inTitle, null, "بستن", null, null, inIcon);
                case ElmevelMessageBoxPro.buttonType.YES_NO:
                    return ElmevelMessageBoxPro.show(inMessage, inTitle, null, "بله", "خیر", null, inIcon);
                default:
                    return ElmevelMessageBoxPro.result.NONE;
            }
        }

        /// <summary>
        /// Uses the same preset mapping as the overload above but passes inDetail through, so a
        /// non-null detail adds the expandable strip.
        /// </summary>
        public static ElmevelMessageBoxPro.result show(string inMessage, string inTitle, string inDetail, ElmevelMessageBoxPro.buttonType inButton, ElmevelMessageBoxPro.iconType inIcon)
        {
            switch (inButton)
            {
                case ElmevelMessageBoxPro.buttonType.OK:
                    return ElmevelMessageBoxPro.show(inMessage, inTitle, inDetail, "تایید", null, null, inIcon);
                case ElmevelMessageBoxPro.buttonType.CLOSE:
                    return ElmevelMessageBoxPro.show(inMessage, inTitle, inDetail, "بستن", null, null, inIcon);
                case ElmevelMessageBoxPro.buttonType.YES_NO:
                    return ElmevelMessageBoxPro.show(inMessage, inTitle, inDetail, "بله", "خیر", null, inIcon);
                default:
                    return ElmevelMessageBoxPro.result.NONE;
            }
        }

        /// <summary>
        /// The form lives only for this call; the using block disposes it, and with it the sound
        /// worker, once the modal loop ends. The inButton1 caption is always measured and shown,
        /// while inButton2 and inButton3 show their buttons only when non-null.
        /// </summary>
        public static ElmevelMessageBoxPro.result show(string inMainMessage, string inTitle, string inDetailMessage, string inButton1, string inButton2, string inButton3, ElmevelMessageBoxPro.iconType inIcon)
        {
            using (ElmevelMessageBoxPro._frmMessageDialog form = new ElmevelMessageBoxPro._frmMessageDialog())
            {
                return form.ShowDialog(inMainMessage, inDetailMessage, inTitle, inButton1, inButton2, inButton3, inIcon);
            }
        }

        public enum buttonType
        {
            OK,
            CLOSE,
            YES_NO
        }

        public enum iconType
        {
            NONE,
            INFORMATION,
            QUESTION,
            WARNING,
            ERROR
        }

        /// <summary>
        /// Named values share numbers: YES and BUTTON1 are 1, NO and BUTTON2 are 2, CANCEL and
        /// BUTTON3 are 3, so a caller cannot tell the paired names apart. A one-button OK or CLOSE
        /// dialog answers YES when clicked.
        /// </summary>
        public enum result
        {
            NONE,
            YES,
            BUTTON1 = 1,
            NO,
            BUTTON2 = 2,
            CANCEL,
            BUTTON3 = 3
        }

        private class _frmMessageDialog : frmElmevelMessageDialog{
            /// <summary>
            /// Disposes the sound worker only on an explicit Dispose. From the finalizer, other
            /// managed objects may already be collected, so the worker is left alone there.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing){ backThread.Dispose(); }
                base.Dispose(disposing);
            }

            ~_frmMessageDialog(){
                this.Dispose(false);
            }

            #region FormSizeConstants
            /// <summary>
            /// TitleBarSize and SumBorderSize are static and settable, so every new dialog
            /// overwrites them for all instances; the rest are fixed pixel sizes. The three bands
            /// add up to 84 + 25 + 49 = 158 client pixels at the starting height.
            /// </summary>
            static class FormConst
            {
                public static int TitleBarSize { get; set; }
                public static int SumBorderSize { get; set; }
                public static int HEIGHT_MAINTEXT
                {
                    get { return 84; }
                }

                public static int HEIGHT_DETAIL
                {
                    get { return 25; }
                }

                public static int HEIGHT_BUTTONS
                {
                    get { return 49; }
                }

                public static int WIDTH
                {
                    get { return 400; }
                }

            }
            #endregion

            #region IconConstants
            /// <summary>
            /// The icon box is 48 by 62 pixels, placed 18 from the top and 17 from the client
            /// area's right edge.
            /// </summary>
            static class IconConst
            {
                public static int SIZE_WIDTH{
                    get {return 48;}
                }

                public static int SIZE_HEIGHT
                {
                    get { return 62; }
                }

                public static int TOP
                {
                    get { return 18; }
                }

                public static int RIGHT
                {
                    get { return 17; }
                }
            }
            #endregion

            #region MainTextConstants
            /// <summary>
            /// Gaps around the main message: 8 between it and the icon, at least 42 to the left
            /// client edge, 20 below it, and 35 from the top.
            /// </summary>
            static class MainTextConst
            {
                public static int RIGHT_GAP
                {
                    get { return 8; }
                }

                public static int BOTTOM_GAP
                {
                    get { return 20; }
                }

                public static int LEFT_GAP
                {
                    get { return 42; }
                }

                public static int TOP
                {
                    get { return 35; }
                }
            }
            #endregion

            #region ButtonConstants
            /// <summary>
            /// Each button is at least 86 by 28, and a caption adds 15 pixels of margin to its
            /// measured width. Buttons sit 10 apart from the left edge, and 43 pixels must stay
            /// free to the right of the last one.
            /// </summary>
            static class ButtonConst
            {
                public static int MIN_WIDTH
                {
                    get { return 86; }
                }

                public static int MIN_HEIGHT
                {
                    get { return 28; }
                }

                public static int LEFT
                {
                    get { return 43; }
                }

                public static int GAP
                {
                    get { return 10; }
                }

                public static int TEXT_MARGIN
                {
                    get { return 15; }
                }
            }
#endregion
            /// <summary>
            /// ShowDialog returns this answer; it stays NONE unless a button handler or the Escape
            /// handler sets it before the form closes.
            /// </summary>
            result _result = result.NONE;
            string _detailMessage = "";
            /// <summary>
            /// The arrow's location and size are captured once at construction, in the detail
            /// panel's coordinates, and used for hover hit-testing.
            /// </summary>
            Rectangle _picDetailButton;
            /// <summary>
            /// Plays the icon's system sound away from the UI thread, so showing the dialog does
            /// not wait on it.
            /// </summary>
            readonly BackgroundWorker backThread = new BackgroundWorker();
            /// <summary>
            /// Records whether the detail strip is expanded; it is toggled only after a slide
            /// completes.
            /// </summary>
            bool _isDetailShown = false;

            public _frmMessageDialog()
            {
                this.ControlBox = false;
                this.ShowIcon = false;
                this.BackColor = Color.FromArgb(240, 240, 240);

                this.KeyPress += _frmMessageDialog_KeyPress;

                // Border sizes are measured from the default-sized form before its width changes.
                // The client area's screen top minus the form's top gives the title bar height,
                // and the outer width minus the client width gives both side borders together.
                var clientBounds = this.RectangleToScreen(this.ClientRectangle);

                FormConst.TitleBarSize = clientBounds.Top - this.Top;

                FormConst.SumBorderSize = this.Width - clientBounds.Width;

                // The starting size is 400 wide and tall enough for the title bar, the three bands
                // and one frame border; ShowDialog only ever grows it.
                this.Width = FormConst.WIDTH;
                this.Height = FormConst.TitleBarSize + FormConst.HEIGHT_MAINTEXT + FormConst.HEIGHT_DETAIL + FormConst.HEIGHT_BUTTONS + SystemInformation.FrameBorderSize.Height;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.RightToLeft = RightToLeft.Yes;
                // KeyPreview lets the form's KeyPress handler see Escape even while a button has
                // focus.
                this.KeyPreview = true;

                // Turning off auto-scaling keeps the form at the exact pixel sizes the layout math
                // assumes.
                this.AutoScaleMode = AutoScaleMode.None;
                this.Font = new Font("tahoma", 10f);

                this.StartPosition = FormStartPosition.CenterParent;

                lblMainMessage.AutoSize = true;
                lblMainMessage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                lblMainMessage.Top = MainTextConst.TOP;

                picIcon.Size = new Size(IconConst.SIZE_WIDTH, IconConst.SIZE_HEIGHT);
                picIcon.Top = IconConst.TOP;
                // The client width is now 400 minus the borders, e.g. 384 with 16 pixels of
                // border, which puts the icon's left at 384 - 48 - 17 = 319.
                picIcon.Left = this.ClientRectangle.Width - picIcon.Width - IconConst.RIGHT;

                picIcon.SizeMode = PictureBoxSizeMode.StretchImage;
                picIcon.Anchor = AnchorStyles.Top | AnchorStyles.Right;

                pnlDetail.Dock = DockStyle.Bottom;
                pnlDetail.Height = FormConst.HEIGHT_DETAIL;
                pnlDetail.Click +=pnlDetail_Click;
                pnlDetail.MouseMove += pnlDetail_MouseMove;
                pnlDetail.BackColor = Color.FromArgb(220, 220, 225);

                picDetailButton.Width = 16;
                picDetailButton.Height = 16;
                picDetailButton.Left = 8;
                // Centers the 16-pixel arrow in the 25-pixel strip: (25 - 16) / 2 + 1 = 5.
                picDetailButton.Top = (pnlDetail.Height - picDetailButton.Height) / 2 + 1;
                picDetailButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                picDetailButton.Image = Properties.Resources.arrowDown;
                // The arrow starts disabled; the panel's MouseMove enables it only while the
                // pointer is over the captured rectangle.
                picDetailButton.Enabled = false;

                _picDetailButton = new Rectangle(picDetailButton.Location, picDetailButton.Size);

                // Clicking the arrow itself toggles the detail in the same way as clicking the
                // strip.
                picDetailButton.Click += new EventHandler(pnlDetail_Click);

                // This position is provisional; ShowDialog recenters the label vertically when a
                // detail message is given.
                lblDetail.Top = FormConst.HEIGHT_MAINTEXT + 5;
                lblDetail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                lblDetail.AutoSize = true;
                lblDetail.Enabled = false;

                pnlButtons.Dock = DockStyle.Bottom;
                pnlButtons.Height = FormConst.HEIGHT_BUTTONS;
                pnlButtons.BackColor = Color.FromArgb(232, 232, 232);

                Button3.Visible = false;
                Button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                Button3.Width = ButtonConst.MIN_WIDTH;
                Button3.Height = ButtonConst.MIN_HEIGHT;
                Button3.Left = ButtonConst.LEFT;
                // Vertically centers each button in the 49-pixel bar: (49 - 28) / 2 = 10. All
                // three start at the same left edge, and ShowDialog lays out the visible ones.
                Button3.Top = (FormConst.HEIGHT_BUTTONS - Button3.Height) / 2;
                Button3.UseVisualStyleBackColor = true;
                Button3.Click +=Button3_Click;

                Button2.Visible = false;
                Button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                Button2.Width = ButtonConst.MIN_WIDTH;
                Button2.Height = ButtonConst.MIN_HEIGHT;
                Button2.Left = ButtonConst.LEFT;
                Button2.Top = (FormConst.HEIGHT_BUTTONS - Button2.Height) / 2;
                Button2.UseVisualStyleBackColor = true;
                Button2.Click +=Button2_Click;

                Button1.Visible = true;
                Button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                Button1.Width = ButtonConst.MIN_WIDTH;
                Button1.Height = ButtonConst.MIN_HEIGHT;
                Button1.Left = ButtonConst.LEFT;
                Button1.Top = (FormConst.HEIGHT_BUTTONS - Button1.Height) / 2;
                Button1.UseVisualStyleBackColor = true;
                Button1.Click += Button1_Click;

                // The worker receives the SystemSound to play as the argument passed to
                // RunWorkerAsync.
                backThread.DoWork += backThreadPlaySound;
            }

            void _frmMessageDialog_KeyPress(object sender, KeyPressEventArgs e)
            {
                // Escape returns CANCEL even when no third button is shown.
                if (e.KeyChar == (char)Keys.Escape)
                {
                    _result = result.CANCEL;
                    this.DialogResult = DialogResult.Cancel;
                }
            }

            /// <summary>
            /// Each button handler records the answer and sets DialogResult, which ends the modal
            /// loop in ShowDialog. The caller receives _result, not DialogResult.
            /// </summary>
            void Button3_Click(object sender, EventArgs e)
            {
                _result = result.CANCEL;
                this.DialogResult = DialogResult.Cancel;
            }

            void Button2_Click(object sender, EventArgs e)
            {
                _result = result.NO;
                this.DialogResult = DialogResult.No;
            }

            /// <summary>
            /// Button1 answers YES for every preset, including a lone OK or CLOSE button.
            /// </summary>
            void Button1_Click(object sender, EventArgs e)
            {
                _result = result.YES;
                this.DialogResult = DialogResult.OK;
            }

            void pnlDetail_MouseMove(object sender, MouseEventArgs e)
            {
                // e.Location is in the panel's coordinates, which match the rectangle captured at
                // construction.
                if (_picDetailButton.Contains(e.Location)) picDetailButton.Enabled = true;
                else picDetailButton.Enabled = false;
            }

            void pnlDetail_Click(object sender, EventArgs e)
            {
                // The arrow is hidden while the panel slides; a click then is ignored, since the
                // slide's DoEvents would run a second slide inside the first.
                if (!picDetailButton.Visible) return;
                if (_isDetailShown) showDetailMessage(false);
                else showDetailMessage(true);
                // The state flips only after showDetailMessage returns, that is, after the slide
                // has finished.
                _isDetailShown = !_isDetailShown;
            }

            /// <summary>
            /// Slides the detail strip open or closed and grows or shrinks the form by the same
            /// amount, so the content above stays where it is. The label and arrow are hidden
            /// during the slide and shown again at the end.
            /// </summary>
            void showDetailMessage(bool inShow)
            {
                lblDetail.Visible = false;
                picDetailButton.Visible = false;
                if (inShow)
                {
                    picDetailButton.Image = Properties.Resources.arrowUp;
                    lblDetail.Text = _detailMessage;
                    lblDetail.RightToLeft = RightToLeft.No;
                    // Right-aligns the label 8 pixels from the panel's right edge. Its AutoSize
                    // width has already been set from the new text, within the maximum width
                    // ShowDialog gave it.
                    lblDetail.Left = pnlDetail.Width - lblDetail.Width - 8;
                    var pnlDetailNewHeight = lblDetail.Top + lblDetail.Height + 8;
                    var frmHeight = this.Height + pnlDetailNewHeight - pnlDetail.Height;
                    // The panel moves in steps of one tenth of the distance plus one, so the slide
                    // takes about ten 10-ms steps; the +1 keeps the step at least 1 when the
                    // distance is under 10. E.g. a label top of 4 and height of 60 give a target
                    // of 72. From 25 the distance is 47 and the step is 5, so the panel passes 25,
                    // 30 … 75 before snapping back.
                    var textSpeed = (pnlDetailNewHeight - pnlDetail.Height) / 10 + 1;
                    while (pnlDetail.Height < pnlDetailNewHeight)
                    {
                        pnlDetail.Height += textSpeed;
                        this.Height += textSpeed;
                        // DoEvents repaints between steps. It also runs queued input, which is why
                        // clicks are guarded by the arrow's visibility.
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    // The loop can overshoot by up to one step, so both heights are set to the
                    // exact values computed before it.
                    pnlDetail.Height = pnlDetailNewHeight;
                    this.Height = frmHeight;
                }
                else
                {
                    picDetailButton.Image = Properties.Resources.arrowDown;
                    lblDetail.Text = "جزییات بیشتر . . .";
                    lblDetail.RightToLeft = RightToLeft.Inherit;
                    lblDetail.Left = pnlDetail.Width - lblDetail.Width - 8;
                    // Collapses back to the fixed 25-pixel strip. The target form height is taken
                    // before the loop so any overshoot can be undone.
                    var pnlDetailNewHeight = FormConst.HEIGHT_DETAIL;
                    var frmHeight = this.Height - (pnlDetail.Height - pnlDetailNewHeight);
                    var textSpeed = (pnlDetail.Height - pnlDetailNewHeight) / 10 + 1;
                    while (pnlDetail.Height > pnlDetailNewHeight)
                    {
                        pnlDetail.Height -= textSpeed;
                        this.Height -= textSpeed;
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    pnlDetail.Height = pnlDetailNewHeight;
                    this.Height = frmHeight;
                }
                lblDetail.Visible = true;
                picDetailButton.Visible = true;
            }

            private void backThreadPlaySound(object sender, DoWorkEventArgs e)
            {
                // Any failure to play the sound is swallowed, so it does not affect the dialog.
                try{ ((SystemSound)e.Argument).Play(); }
                catch { }
            }

            /// <summary>
            /// Lays out the dialog for the given content and shows it modally. Returns the answer
            /// set by a button or Escape, or NONE if neither set one.
            /// </summary>
            public result ShowDialog(string inMainMessage, string inDetailMessage, string inTitle, string inButton1Text, string inButton2Text, string inButton3Text, iconType inIcon)
            {
                // NONE matches no case, so no sound plays and the icon box stays empty.
                switch (inIcon)
                {
                    case iconType.ERROR:
                        backThread.RunWorkerAsync(SystemSounds.Hand);
                        picIcon.Image = Properties.Resources.error01;
                        break;
                    case iconType.INFORMATION:
                        backThread.RunWorkerAsync(SystemSounds.Asterisk);
                        picIcon.Image = Properties.Resources.info01;
                        break;
                    case iconType.QUESTION:
                        backThread.RunWorkerAsync(SystemSounds.Question);
                        picIcon.Image = Properties.Resources.question01;
                        break;
                    case iconType.WARNING:
                        backThread.RunWorkerAsync(SystemSounds.Exclamation);
                        picIcon.Image = Properties.Resources.warning01;
                        break;
                }

                // Caps the message at half the primary working area minus the border, icon and gap
                // widths. E.g. a 1920-pixel area with 16 pixels of border gives 960 - (16 + 17 +
                // 48 + 8 + 42) = 829. A height of 0 sets no height limit, so AutoSize wraps longer
                // text onto more lines.
                var lblMainMessageMaximumWidth = Screen.PrimaryScreen.WorkingArea.Width / 2 - (
                    FormConst.SumBorderSize +
                    IconConst.RIGHT +
                    IconConst.SIZE_WIDTH +
                    MainTextConst.RIGHT_GAP +
                    MainTextConst.LEFT_GAP);

                lblMainMessage.MaximumSize = new Size(lblMainMessageMaximumWidth, 0);
                lblMainMessage.Text = inMainMessage;
                // Right-aligns the message 8 pixels left of the icon. If that puts it closer than
                // 42 to the left edge, the form widens by the shortfall, and the right-anchored
                // label and icon move with the edge. E.g. a 300-wide label gives 319 - 308 = 11,
                // so the form grows by 31 and the label ends at 42.
                lblMainMessage.Left = picIcon.Left - (lblMainMessage.Width + MainTextConst.RIGHT_GAP);
                if (lblMainMessage.Left < MainTextConst.LEFT_GAP)
                this.Width += MainTextConst.LEFT_GAP - lblMainMessage.Left;

                // This is the bottom of the message plus 20 pixels. A one-line message 17 pixels
                // high gives 35 + 17 + 20 = 72, which is below 84, so the band stays at 84 and the
                // form keeps its height. Taller text grows the form by the excess.
                var pnlDetailTop = lblMainMessage.Top + lblMainMessage.Height + MainTextConst.BOTTOM_GAP;

                if (pnlDetailTop > FormConst.HEIGHT_MAINTEXT)
                    this.Height += pnlDetailTop - FormConst.HEIGHT_MAINTEXT;
                else
                    pnlDetailTop = FormConst.HEIGHT_MAINTEXT;

                // Only a null detail hides the strip; an empty string still shows it, and
                // expanding then shows an empty label.
                if (inDetailMessage != null)
                {
                    _detailMessage = inDetailMessage;
                    pnlDetail.Visible = true;
                    pnlDetail.Top = pnlDetailTop;
                    pnlDetail.Width = this.ClientRectangle.Width;

                    // Leaves 8 pixels before the arrow, the arrow's 16 pixels, and a further 16
                    // between the arrow and the text.
                    var lblDetailMaximumWidth = pnlDetail.Width -
                        (8 +
                         picDetailButton.Width +
                         16);

                    lblDetail.MaximumSize = new Size(lblDetailMaximumWidth, 0);
                    // Sets the collapsed prompt text and the down arrow; the panel is already 25
                    // high, so no slide runs.
                    showDetailMessage(false);
                    // Centers the one-line prompt vertically in the strip; later expansions keep
                    // this top.
                    lblDetail.Top=(pnlDetail.Height - lblDetail.Height) / 2;
                    pnlDetailTop += pnlDetail.Height;
                }
                else
                    pnlDetail.Visible = false;

                // This Graphics is used only to measure captions in the form's font, and it is
                // disposed once Button1 is measured.
                var g = this.CreateGraphics();

                int nextLeft = ButtonConst.GAP;
                int buttonWidth = 0;

                // Buttons are placed from the left edge: Button3 first, then Button2, then Button1
                // rightmost. nextLeft holds the next free x position.
                if (inButton3Text != null)
                {
                    Button3.Text = inButton3Text;
                    // Width is the measured caption plus 15, but never less than 86; e.g. a
                    // caption measured at 40 pixels gives 55, which is raised to 86.
                    buttonWidth = (int)g.MeasureString(inButton3Text, this.Font).Width + ButtonConst.TEXT_MARGIN;
                    if (ButtonConst.MIN_WIDTH > buttonWidth)
                        buttonWidth = ButtonConst.MIN_WIDTH;
                    Button3.Width = buttonWidth;
                    Button3.Left = nextLeft;
                    nextLeft += buttonWidth + ButtonConst.GAP;
                    Button3.Visible = true;
                }

                if (inButton2Text != null)
                {
                    Button2.Text = inButton2Text;
                    buttonWidth = (int)g.MeasureString(inButton2Text, this.Font).Width + ButtonConst.TEXT_MARGIN;
                    if (ButtonConst.MIN_WIDTH > buttonWidth)
                        buttonWidth = ButtonConst.MIN_WIDTH;
                    Button2.Width = buttonWidth;
                    Button2.Left = nextLeft;
                    nextLeft += buttonWidth + ButtonConst.GAP;
                    Button2.Visible = true;
                }

                // Button1 is never hidden, so it is laid out whatever caption it is given.
                Button1.Text = inButton1Text;
                buttonWidth = (int)g.MeasureString(inButton1Text, this.Font).Width + ButtonConst.TEXT_MARGIN;
                if (ButtonConst.MIN_WIDTH > buttonWidth)
                    buttonWidth = ButtonConst.MIN_WIDTH;
                Button1.Width = buttonWidth;
                Button1.Left = nextLeft;
                g.Dispose();
                // Adds the 43-pixel margin to the right of Button1, and if that passes the client
                // width the form widens to fit. E.g. three 86-wide buttons sit at 10, 106 and 202,
                // giving 202 + 86 + 43 = 331, within a 384-wide client. The buttons are anchored
                // left, so widening leaves them in place.
                nextLeft += buttonWidth + ButtonConst.LEFT;
                if (nextLeft > this.ClientRectangle.Width)
                    this.Width = nextLeft + FormConst.SumBorderSize;

                // A null title falls back to a space followed by the executing assembly's name.
                if (inTitle != null)
                    this.Text = inTitle;
                else
                    this.Text = " " + Assembly.GetExecutingAssembly().GetName().Name;


                // Blocks in a modal loop until a handler sets DialogResult.
                base.ShowDialog();
                return _result;
            }
        }
    }
}
