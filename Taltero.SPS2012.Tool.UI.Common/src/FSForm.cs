/*
 * Gives a borderless window its own title bar, with a logo, a centred caption, minimize and exit
 * buttons and a hidden maximize toggle. Pressing on a title part sets IsDown, and the next mouse
 * move hands the window to the system to drag it as if its caption were pressed. ResourceSetting
 * loads font files into one static collection that all instances share, then tries to apply one of
 * its families to the logo label. For forms that are not main, closing re-enables the owner and
 * clears isOpen. The exit button closes the form only after ExitEnabled is set.
 */
using Taltero.FS2012.Common;
using Taltero.SPS2012.Tool.UI.Common.Properties;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.SPS2012.Tool.UI.Core;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Common
{
	public class FSForm : Form
	{
		public const int WM_NCLBUTTONDOWN = 161;

		public const int HT_CAPTION = 2;

		private IContainer components;

		public FSPanel fsPanelMain;

		public FSSplitContainer fsSplitorMain;

		public FSTableLayoutPanel fsTitleBar;

		public FSButton fsbtnMin;

		public FSButton fsbtnExit;

		/// <summary>
		/// Fills Panel2 of the splitter, under the fixed 30-pixel title row, inside padding of 5
		/// pixels on the left, right and bottom.
		/// </summary>
		public FSPanel fsPanelSub;

		public FSLabel lblFSFormTopText;

		private BackgroundWorker backgroundWorker1;

		public FSButton fsbtnToggleSize;

		private FSPictureBox fsbiImage;

		public FSRichLabel lblTitleLogoText;

		/// <summary>
		/// Set to None in the constructor before anything else runs; it is only stored and read
		/// back through CRUDType.
		/// </summary>
		private EnumCRUDType m_CRUDType;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The title row has seven columns: 40 pixels for the image, two auto-sized columns, a 100
		/// percent caption column and three 23-pixel button columns. Column 2 is left empty. Only
		/// the title parts get MouseUp and MouseMove handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FSForm));
			this.backgroundWorker1 = new BackgroundWorker();
			this.fsPanelMain = new FSPanel(this.components);
			this.fsSplitorMain = new FSSplitContainer(this.components);
			this.fsTitleBar = new FSTableLayoutPanel(this.components);
			this.fsbiImage = new FSPictureBox(this.components);
			this.fsbtnMin = new FSButton(this.components);
			this.fsbtnToggleSize = new FSButton(this.components);
			this.fsbtnExit = new FSButton(this.components);
			this.lblFSFormTopText = new FSLabel(this.components);
			this.lblTitleLogoText = new FSRichLabel();
			this.fsPanelSub = new FSPanel(this.components);
			this.fsPanelMain.SuspendLayout();
			this.fsSplitorMain.Panel1.SuspendLayout();
			this.fsSplitorMain.Panel2.SuspendLayout();
			this.fsSplitorMain.SuspendLayout();
			this.fsTitleBar.SuspendLayout();
			((ISupportInitialize)this.fsbiImage).BeginInit();
			this.SuspendLayout();
			// 
			// fsPanelMain
			// 
			this.fsPanelMain.BackColor = Color.LightGray;
			this.fsPanelMain.Controls.Add(this.fsSplitorMain);
			this.fsPanelMain.Dock = DockStyle.Fill;
			this.fsPanelMain.Location = new Point(0, 0);
			this.fsPanelMain.Name = "fsPanelMain";
			this.fsPanelMain.Padding = new Padding(1);
			this.fsPanelMain.Size = new Size(516, 480);
			this.fsPanelMain.TabIndex = 1;
			// 
			// fsSplitorMain
			// 
			this.fsSplitorMain.BackColor = Color.FromArgb(64, 64, 64);
			this.fsSplitorMain.Dock = DockStyle.Fill;
			this.fsSplitorMain.FixedPanel = FixedPanel.Panel1;
			this.fsSplitorMain.IsSplitterFixed = true;
			this.fsSplitorMain.Location = new Point(1, 1);
			this.fsSplitorMain.Name = "fsSplitorMain";
			this.fsSplitorMain.Orientation = Orientation.Horizontal;
			this.fsSplitorMain.Panel1.Controls.Add(this.fsTitleBar);
			this.fsSplitorMain.Panel1MinSize = 30;
			this.fsSplitorMain.Panel2.Controls.Add(this.fsPanelSub);
			this.fsSplitorMain.Panel2.Padding = new Padding(5, 0, 5, 5);
			this.fsSplitorMain.Panel2.MouseDown += new MouseEventHandler(this.CommonMove_MouseDown);
			this.fsSplitorMain.Size = new Size(514, 478);
			this.fsSplitorMain.SplitterDistance = 30;
			this.fsSplitorMain.SplitterWidth = 1;
			this.fsSplitorMain.TabIndex = 71;
			// 
			// fsTitleBar
			// 
			this.fsTitleBar.BackColor = Color.FromArgb(79, 79, 79);
			this.fsTitleBar.BackgroundImage = (Image)resources.GetObject("fsTitleBar.BackgroundImage");
			this.fsTitleBar.ColumnCount = 7;
			this.fsTitleBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
			this.fsTitleBar.ColumnStyles.Add(new ColumnStyle());
			this.fsTitleBar.ColumnStyles.Add(new ColumnStyle());
			this.fsTitleBar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.fsTitleBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23f));
			this.fsTitleBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23f));
			this.fsTitleBar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 23f));
			this.fsTitleBar.Controls.Add(this.fsbiImage, 0, 0);
			this.fsTitleBar.Controls.Add(this.fsbtnMin, 4, 0);
			this.fsTitleBar.Controls.Add(this.fsbtnToggleSize, 5, 0);
			this.fsTitleBar.Controls.Add(this.fsbtnExit, 6, 0);
			this.fsTitleBar.Controls.Add(this.lblFSFormTopText, 3, 0);
			this.fsTitleBar.Controls.Add(this.lblTitleLogoText, 1, 0);
			this.fsTitleBar.Dock = DockStyle.Fill;
			this.fsTitleBar.Location = new Point(0, 0);
			this.fsTitleBar.Margin = new Padding(0);
			this.fsTitleBar.Name = "fsTitleBar";
			this.fsTitleBar.RowCount = 1;
			this.fsTitleBar.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.fsTitleBar.Size = new Size(514, 30);
			this.fsTitleBar.TabIndex = 70;
			this.fsTitleBar.MouseDoubleClick += new MouseEventHandler(this.Common_MouseDoubleClick);
			this.fsTitleBar.MouseDown += new MouseEventHandler(this.CommonMove_MouseDown);
			this.fsTitleBar.MouseMove += new MouseEventHandler(this.Common_MouseMove);
			this.fsTitleBar.MouseUp += new MouseEventHandler(this.Common_MouseUp);
			// 
			// fsbiImage
			// 
			this.fsbiImage.BackColor = Color.Transparent;
			this.fsbiImage.BackgroundImage = Resources.bi_04_symbol;
			this.fsbiImage.BackgroundImageLayout = ImageLayout.Zoom;
			this.fsbiImage.Dock = DockStyle.Fill;
			this.fsbiImage.Location = new Point(3, 3);
			this.fsbiImage.Name = "fsbiImage";
			this.fsbiImage.Size = new Size(34, 24);
			this.fsbiImage.SizeMode = PictureBoxSizeMode.Zoom;
			this.fsbiImage.TabIndex = 70;
			this.fsbiImage.TabStop = false;
			this.fsbiImage.MouseDoubleClick += new MouseEventHandler(this.Common_MouseDoubleClick);
			this.fsbiImage.MouseDown += new MouseEventHandler(this.CommonMove_MouseDown);
			this.fsbiImage.MouseMove += new MouseEventHandler(this.Common_MouseMove);
			this.fsbiImage.MouseUp += new MouseEventHandler(this.Common_MouseUp);
			// 
			// fsbtnMin
			// 
			this.fsbtnMin.BackgroundImage = (Image)resources.GetObject("fsbtnMin.BackgroundImage");
			this.fsbtnMin.BackgroundImageLayout = ImageLayout.Center;
			this.fsbtnMin.CRUDType = null;
			this.fsbtnMin.Cursor = Cursors.Hand;
			this.fsbtnMin.FEnabled = true;
			this.fsbtnMin.FlatAppearance.BorderSize = 0;
			this.fsbtnMin.FlatStyle = FlatStyle.Flat;
			this.fsbtnMin.ForeColor = Color.Black;
			this.fsbtnMin.Location = new Point(450, 7);
			this.fsbtnMin.Margin = new Padding(5, 7, 0, 0);
			this.fsbtnMin.Name = "fsbtnMin";
			this.fsbtnMin.OverImage = null;
			this.fsbtnMin.Size = new Size(18, 19);
			this.fsbtnMin.TabIndex = 66;
			this.fsbtnMin.UseVisualStyleBackColor = true;
			this.fsbtnMin.Click += new EventHandler(this.fsbtnMin_Click);
			// 
			// fsbtnToggleSize
			// 
			this.fsbtnToggleSize.BackgroundImage = Resources.Max;
			this.fsbtnToggleSize.BackgroundImageLayout = ImageLayout.Center;
			this.fsbtnToggleSize.CRUDType = null;
			this.fsbtnToggleSize.Cursor = Cursors.Hand;
			this.fsbtnToggleSize.FEnabled = true;
			this.fsbtnToggleSize.FlatAppearance.BorderSize = 0;
			this.fsbtnToggleSize.FlatStyle = FlatStyle.Flat;
			this.fsbtnToggleSize.ForeColor = Color.Black;
			this.fsbtnToggleSize.Location = new Point(471, 7);
			this.fsbtnToggleSize.Margin = new Padding(3, 7, 0, 0);
			this.fsbtnToggleSize.Name = "fsbtnToggleSize";
			this.fsbtnToggleSize.OverImage = null;
			this.fsbtnToggleSize.Size = new Size(19, 19);
			this.fsbtnToggleSize.TabIndex = 67;
			this.fsbtnToggleSize.UseVisualStyleBackColor = true;
			this.fsbtnToggleSize.Visible = false;
			this.fsbtnToggleSize.Click += new EventHandler(this.fsbtnToggleSize_Click);
			// 
			// fsbtnExit
			// 
			this.fsbtnExit.BackgroundImage = (Image)resources.GetObject("fsbtnExit.BackgroundImage");
			this.fsbtnExit.BackgroundImageLayout = ImageLayout.Center;
			this.fsbtnExit.CRUDType = null;
			this.fsbtnExit.Cursor = Cursors.Hand;
			this.fsbtnExit.FEnabled = true;
			this.fsbtnExit.FlatAppearance.BorderSize = 0;
			this.fsbtnExit.FlatStyle = FlatStyle.Flat;
			this.fsbtnExit.ForeColor = Color.Black;
			this.fsbtnExit.Location = new Point(492, 7);
			this.fsbtnExit.Margin = new Padding(1, 7, 0, 0);
			this.fsbtnExit.Name = "fsbtnExit";
			this.fsbtnExit.OverImage = null;
			this.fsbtnExit.Size = new Size(19, 19);
			this.fsbtnExit.TabIndex = 67;
			this.fsbtnExit.UseVisualStyleBackColor = true;
			this.fsbtnExit.Click += new EventHandler(this.fsbtnExit_Click);
			// 
			// lblFSFormTopText
			// 
			this.lblFSFormTopText.AutoSize = true;
			this.lblFSFormTopText.BackColor = Color.Transparent;
			this.lblFSFormTopText.Dock = DockStyle.Fill;
			this.lblFSFormTopText.Font = new Font("HY헤드라인M", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.lblFSFormTopText.ForeColor = Color.White;
			this.lblFSFormTopText.Location = new Point(116, 0);
			this.lblFSFormTopText.Margin = new Padding(0);
			this.lblFSFormTopText.Name = "lblFSFormTopText";
			this.lblFSFormTopText.Size = new Size(329, 30);
			this.lblFSFormTopText.TabIndex = 68;
			this.lblFSFormTopText.TextAlign = ContentAlignment.MiddleCenter;
			this.lblFSFormTopText.MouseDoubleClick += new MouseEventHandler(this.Common_MouseDoubleClick);
			this.lblFSFormTopText.MouseDown += new MouseEventHandler(this.CommonMove_MouseDown);
			this.lblFSFormTopText.MouseMove += new MouseEventHandler(this.Common_MouseMove);
			this.lblFSFormTopText.MouseUp += new MouseEventHandler(this.Common_MouseUp);
			// 
			// lblTitleLogoText
			// 
			this.lblTitleLogoText.BorderStyle = BorderStyle.None;
			this.lblTitleLogoText.Dock = DockStyle.Fill;
			this.lblTitleLogoText.Font = new Font("굴림", 12f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.lblTitleLogoText.ForeColor = Color.White;
			this.lblTitleLogoText.Location = new Point(43, 7);
			this.lblTitleLogoText.Margin = new Padding(3, 7, 3, 3);
			this.lblTitleLogoText.Multiline = false;
			this.lblTitleLogoText.Name = "lblTitleLogoText";
			this.lblTitleLogoText.ReadOnly = true;
			this.lblTitleLogoText.Size = new Size(70, 20);
			this.lblTitleLogoText.TabIndex = 71;
			this.lblTitleLogoText.Text = "fx.Sync";
			this.lblTitleLogoText.TextChanged += new EventHandler(this.lblTitleLogoText_TextChanged);
			this.lblTitleLogoText.MouseDoubleClick += new MouseEventHandler(this.Common_MouseDoubleClick);
			this.lblTitleLogoText.MouseDown += new MouseEventHandler(this.CommonMove_MouseDown);
			this.lblTitleLogoText.MouseMove += new MouseEventHandler(this.Common_MouseMove);
			this.lblTitleLogoText.MouseUp += new MouseEventHandler(this.Common_MouseUp);
			// 
			// fsPanelSub
			// 
			this.fsPanelSub.BackColor = Color.Transparent;
			this.fsPanelSub.Dock = DockStyle.Fill;
			this.fsPanelSub.ForeColor = Color.Black;
			this.fsPanelSub.Location = new Point(5, 0);
			this.fsPanelSub.Name = "fsPanelSub";
			this.fsPanelSub.Size = new Size(504, 442);
			this.fsPanelSub.TabIndex = 71;
			// 
			// FSForm
			// 
			this.AutoScaleDimensions = new SizeF(7f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(516, 480);
			this.Controls.Add(this.fsPanelMain);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "FSForm";
			this.Text = "FX-Sync";
			this.FormClosing += new FormClosingEventHandler(this.FSForm_FormClosing);
			this.MouseDown += new MouseEventHandler(this.CommonMove_MouseDown);
			this.fsPanelMain.ResumeLayout(false);
			this.fsSplitorMain.Panel1.ResumeLayout(false);
			this.fsSplitorMain.Panel2.ResumeLayout(false);
			this.fsSplitorMain.ResumeLayout(false);
			this.fsTitleBar.ResumeLayout(false);
			this.fsTitleBar.PerformLayout();
			((ISupportInitialize)this.fsbiImage).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// When false, FormClosing re-enables and focuses the Owner and clears isOpen. When true,
		/// closing leaves both alone.
		/// </summary>
		[Description("메인폼 여부를 설정한다.")]
		[Category("FS-Framework")]
		public bool isMain
		{
			get;
			set;
		}

		/// <summary>
		/// Nothing in this class sets it to true; FormClosing sets it to false for forms that are
		/// not main.
		/// </summary>
		[Description("현재 열려있는지 확인한다")]
		[Category("FS-Framework")]
		public bool isOpen
		{
			get;
			set;
		}

		/// <summary>
		/// Reads and writes the caption label text directly, so the label holds the value itself.
		/// </summary>
		[Category("FS-Framework")]
		[Description("CRUD Type을 가져오거나 설정한다.")]
		public string FormTopText
		{
			get
			{
				return this.lblFSFormTopText.Text;
			}
			set
			{
				this.lblFSFormTopText.Text = value;
			}
		}

		public bool IsDown
		{
			get;
			set;
		}

		public bool ExitEnabled
		{
			get;
			set;
		}

		[Category("FS-Framework")]
		[Description("CRUD Type을 가져오거나 설정한다.")]
		public EnumCRUDType CRUDType
		{
			get
			{
				return this.m_CRUDType;
			}
			set
			{
				this.m_CRUDType = value;
			}
		}

		/// <summary>
		/// Static, so every FSForm in the process shares one collection, and it is filled only on
		/// the first ResourceSetting call.
		/// </summary>
		public static PrivateFontCollection privateFont
		{
			get;
			set;
		}

		public void ResourceSetting()
		{
			// The collection is static, so fonts load once per process for every form. Missing
			// files are skipped. After a failed file, later forms do not retry because privateFont
			// is already non-null.
			if (FSForm.privateFont == null)
			{
				FSForm.privateFont = new PrivateFontCollection();
				string text = Path.Combine(Application.StartupPath, "Resources\\Fonts\\UNIVERS-CONDENSED.ttf");
				string text2 = Path.Combine(Application.StartupPath, "Resources\\Fonts\\RIXGOM.TTF");
				string text3 = Path.Combine(Application.StartupPath, "Resources\\Fonts\\AUCTIONGOTHIC.ttf");
				string text4 = Path.Combine(Application.StartupPath, "Resources\\Fonts\\HMFMMUEX.ttc");
				string text5 = Path.Combine(Application.StartupPath, "Resources\\Fonts\\GULIM.ttc");
				string[] array = new string[]
				{
					text4,
					text,
					text2,
					text3,
					text5
				};
				string[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					string fileName = array2[i];
					try
					{
						if (File.Exists(fileName))
						{
							FSForm.privateFont.AddFontFile(fileName);
						}
					}
					catch (Exception ex)
					{
						MessageHelper.Instance.DisplayError(fileName + " " + ex.Message, string.Empty, ex, MethodInfo.GetCurrentMethod());
						// The rethrown exception leaves ResourceSetting and then the constructor,
						// so that form is never built.
						throw ex;
					}
				}
			}
			try
			{
				// This index needs at least seven families in the shared collection. If fewer
				// loaded, the exception is swallowed and the designer font stays.
				Font titleFont = new Font(FSForm.privateFont.Families[6], 12f, FontStyle.Bold);
				// Measured here, so that a family libgdiplus loads but can't measure (its private
				// fonts) also keeps the designer font instead of failing at the first text set.
				titleFont.GetHeight();
				this.lblTitleLogoText.Font = titleFont;
			}
			catch
			{
			}
		}

		/// <summary>
		/// InitializeComponent must come first, because ResourceSetting sets the font of
		/// lblTitleLogoText and that label is created there.
		/// </summary>
		public FSForm()
		{
			this.m_CRUDType = EnumCRUDType.None;
			this.InitializeComponent();
			this.ResourceSetting();
			// Hiding the toggle-size column also turns off double-click maximizing, because
			// Common_MouseDoubleClick acts only while column 5 is exactly 23 wide.
			this.fsTitleBar.ColumnStyles[5].Width = 0f;
		}

		/// <summary>
		/// Runs for every close, including a call to Close from the exit button. Any exception here
		/// is ignored, and closing continues.
		/// </summary>
		private void FSForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// The loop ends only when RemoveToolTip empties ToolTipCollection.
				while (MessageHelper.Instance.ToolTipCollection.Count > 0)
				{
					MessageHelper.Instance.RemoveToolTip();
				}
				if (!this.isMain)
				{
					if (base.Owner != null)
					{
						base.Owner.Enabled = true;
						base.Owner.Focus();
					}
					this.isOpen = false;
				}
			}
			catch
			{
			}
		}

		public virtual void fsbtnExit_Click(object sender, EventArgs e)
		{
			try
			{
				// ExitEnabled starts false, so the exit button does nothing until a caller sets
				// it.
				if (this.ExitEnabled)
				{
					base.Close();
				}
			}
			catch
			{
			}
		}

		private void fsbtnMin_Click(object sender, EventArgs e)
		{
			try
			{
				base.WindowState = FormWindowState.Minimized;
			}
			catch
			{
			}
		}

		/// <summary>
		/// IsDown is set by presses on the title parts, Panel2 and the form itself. Only the title
		/// parts clear it on MouseUp and start a drag on MouseMove.
		/// </summary>
		private void CommonMove_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					this.IsDown = true;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only the Maximized and Normal states switch; a minimized form is left as it is. The icon
		/// then shows the next action: Min while maximized, Max while normal. The button starts
		/// hidden, and the constructor also shrinks its column to 0.
		/// </summary>
		private void fsbtnToggleSize_Click(object sender, EventArgs e)
		{
			if (base.WindowState == FormWindowState.Maximized)
			{
				base.WindowState = FormWindowState.Normal;
				this.fsbtnToggleSize.BackgroundImage = Resources.Max;
			}
			else if (base.WindowState == FormWindowState.Normal)
			{
				base.WindowState = FormWindowState.Maximized;
				this.fsbtnToggleSize.BackgroundImage = Resources.Min;
			}
			this.lblTitleLogoText.Invalidate();
		}

		/// <summary>
		/// With the example text at size 12, the measured width replaces the designer width of 70,
		/// so the auto-sized column 1 grows or shrinks to match.
		/// </summary>
		private void lblTitleLogoText_TextChanged(object sender, EventArgs e)
		{
			// The label width follows its text, so the auto-sized logo column fits it.
			this.lblTitleLogoText.Width = TextRenderer.MeasureText(this.lblTitleLogoText.Text, this.lblTitleLogoText.Font).Width;
		}

		/// <summary>
		/// Repeats the toggle-button switch for double-clicks on title parts. It acts only while
		/// column 5 has been set back to exactly 23.
		/// </summary>
		private void Common_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (this.fsTitleBar.ColumnStyles[5].Width == 23f)
			{
				if (base.WindowState == FormWindowState.Maximized)
				{
					base.WindowState = FormWindowState.Normal;
					this.fsbtnToggleSize.BackgroundImage = Resources.Max;
				}
				else if (base.WindowState == FormWindowState.Normal)
				{
					base.WindowState = FormWindowState.Maximized;
					this.fsbtnToggleSize.BackgroundImage = Resources.Min;
				}
				this.lblTitleLogoText.Invalidate();
			}
		}

		/// <summary>
		/// Ends a drag that is waiting. A press on Panel2 or the form has no MouseUp handler here,
		/// so IsDown can stay true after it.
		/// </summary>
		private void Common_MouseUp(object sender, MouseEventArgs e)
		{
			this.IsDown = false;
		}

		/// <summary>
		/// Any move while IsDown is set hands the window to the system move, so a short
		/// press-and-move is enough to start dragging.
		/// </summary>
		private void Common_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.IsDown)
			{
				this.WindowMoveSetting();
			}
		}

		/// <summary>
		/// Removes one tooltip from MessageHelper before the drag starts.
		/// </summary>
		private void WindowMoveSetting()
		{
			// A maximized window is never dragged.
			if (base.WindowState != FormWindowState.Maximized)
			{
				MessageHelper.Instance.RemoveToolTip();
				WINAPI.ReleaseCapture();
				// 161 and 2 are WM_NCLBUTTONDOWN and HT_CAPTION. Capture is released first so the
				// system drags the window as if its caption were pressed.
				WINAPI.SendMessage(base.Handle, 161, 2, 0);
			}
		}
	}
}
