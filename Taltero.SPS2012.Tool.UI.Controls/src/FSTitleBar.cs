/*
 * Makes a top-docked tool strip act as a form's title bar. The strip holds a title label and three
 * image buttons, and a left-button release on a button changes the form's window state or closes
 * it. The maximise button switches between Normal and Maximized according to isMax. A single left
 * press on the strip or on the label hands the drag to Windows through ControlMouseDown. Every
 * handler acts on ParentForm, which is filled in only once the strip has a parent.
 */
using System.Drawing;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    /// <summary>
    /// Borderless title strip. Dragging the strip or its label moves the form, and its buttons
    /// maximise, minimise and close the form.
    /// </summary>
    public class FSTitleBar : ToolStrip
    {
        private ToolStripLabel FormTitle;
        private ToolStripButton CancelButton;
        private ToolStripButton MaxButton;
        private ToolStripButton MinButton;

        private Form ParentForm { get; set; }
        private ToolStripItem ControlLabel { get; set; }
        private ToolStripItem ControlMaxButton { get; set; }
        private ToolStripItem ControlMinButton { get; set; }
        private ToolStripItem ControlCancelButton { get; set; }
        public FSTitleBar()
        {
            // ParentForm is looked up again each time the parent changes, so it follows the strip
            // if it is moved to another form.
            this.ParentChanged += (s, e) => this.ParentForm = this.FindForm();
            InitializeComponent();
        }

        /// <summary>
        /// Events are wired through these aliases, not through the fields.
        /// </summary>
        private void DockingControl(){
            this.ControlLabel = this.FormTitle;
            this.ControlMaxButton = this.MaxButton;
            this.ControlMinButton = this.MinButton;
            this.ControlCancelButton = this.CancelButton;
        }
        /// <summary>
        /// DockingControl has to run before the handlers are attached, because the aliases stay
        /// null until it assigns them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSTitleBar));
            this.FormTitle = new System.Windows.Forms.ToolStripLabel();
            this.CancelButton = new System.Windows.Forms.ToolStripButton();
            this.MaxButton = new System.Windows.Forms.ToolStripButton();
            this.MinButton = new System.Windows.Forms.ToolStripButton();
            
            this.Dock = System.Windows.Forms.DockStyle.Top;

            // FormTitle
            this.FormTitle.Name = "FormTitle";
            this.FormTitle.Size = new System.Drawing.Size(42, 22);

            //  CancelButton
            this.CancelButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.CancelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CancelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(23, 22);


            //  MaxButton
            this.MaxButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.MaxButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MaxButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MaxButton.Name = "MaxButton";
            this.MaxButton.Size = new System.Drawing.Size(23, 22);

            //  MinButton
            this.MinButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.MinButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MinButton.Image = new System.Drawing.Bitmap(23, 22);
            this.MinButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MinButton.Name = "MinButton";
            this.MinButton.Size = new System.Drawing.Size(23, 22);

            // Items
            this.Items.Add(MaxButton);
            this.Items.Add(MinButton);
            this.Items.Add(CancelButton);
            this.Items.Add(FormTitle);

            this.DockingControl();

            this.ControlMaxButton.MouseUp += (s, e) =>
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        if (isMax)
                            ParentForm.WindowState = FormWindowState.Normal;
                        else
                            ParentForm.WindowState = FormWindowState.Maximized;
                    }
                };
            this.ControlMinButton.MouseUp += (s, e) =>
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        ParentForm.WindowState = FormWindowState.Minimized;
                    }
                };
            this.ControlCancelButton.MouseUp += (s, e) =>
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        ParentForm.Close();
                    }
                };
            ControlLabel.MouseDown+= (s,e)=>
                {
                    ControlMouseDown(e);
                };

            this.MouseDown += (s, e) =>
            {
                ControlMouseDown(e);
            };

        }
        /// <summary>
        /// True only when the form is Maximized; Minimized counts as not maximised.
        /// </summary>
        public bool isMax
        {
            get
            {
                if (ParentForm.WindowState == FormWindowState.Maximized)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Releasing capture and sending a caption button-down makes Windows run its own move loop.
        /// This is skipped on double-clicks and while maximised.
        /// </summary>
        private void ControlMouseDown(MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
                if (!isMax)
                {
                    WINAPI.ReleaseCapture();
                    WINAPI.SendMessage(ParentForm.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            }
        }

        /// <summary>
        /// These are the standard Win32 values for a non-client left-button press and the caption
        /// hit-test code.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int HT_CAPTION = 0x2;

     
    }
}
