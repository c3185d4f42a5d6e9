/*
 * A Button with three image behaviours. FEnabled swaps the background image for a grayed copy when
 * disabling and puts it back when enabling. MouseEnter and MouseLeave show OverImage while the
 * pointer is over the button. MouseHover shows a tooltip when the button has no text. Tag is
 * shared state: FEnabled keeps the original background image there, and the hover handler reads
 * Tag as the tooltip string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Taltero.FS2012.Common;

using System.Drawing.Drawing2D;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSButton : System.Windows.Forms.Button
    {
        private string m_CRUDType;
        private System.Windows.Forms.ToolTip m_ToolTip;

        public FSButton()
        {
            InitializeComponent();
        }

        public FSButton(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Saves img as PNG into memory and reloads it to get a bitmap of the same size. It then
        /// paints the disabled rendering of img onto that bitmap at the origin and returns it.
        /// </summary>
        public Image GetGrayscale(Image img)
        {
            MemoryStream s = new MemoryStream();
            img.Save(s, System.Drawing.Imaging.ImageFormat.Png);
            Image tmpimg2 = Image.FromStream(s);

            Bitmap grayscaleBMP = new Bitmap(tmpimg2);
            Graphics graph = Graphics.FromImage(grayscaleBMP);
            ControlPaint.DrawImageDisabled(graph, img, 0, 0, Color.Transparent);

            return grayscaleBMP;
        }

        #region Description Setting

        [Description("컨트롤의 CRUD타입을 결정합니다.")]
        [Category("FS-Framework")]
        public string CRUDType
        {
            get { return m_CRUDType; }
            set { this.m_CRUDType = value; }
        }

        [ComVisible(true)]
        [Description("이미지의 비활성화를 자동으로 생성하는지의 여부를 결정합니다.")]
        [Category("FS-Framework")]
        public bool FEnabled
        {
            get { return this.Enabled; }
            // Disabling grays the image only while the button is still enabled. A second false
            // therefore does not gray an already gray image or overwrite the original kept in Tag.
            set
            {
                if (!value)//false일
                {
                    if (this.BackgroundImage != null && this.Enabled)
                    {
                        this.Tag = this.BackgroundImage.Clone();
                        this.BackgroundImage = GetGrayscale(this.BackgroundImage);
                    }
                }
                else
                {
                    // Enabling restores whatever image Tag holds; setting Enabled directly skips
                    // both swaps.
                    if (Tag is Image)
                        this.BackgroundImage = this.Tag as Image;
                }
                this.Enabled = value;
            }
        }

        #endregion

        #region Over 이미지
        private Image m_LeaveImage;
        private Image m_OverImage;

        public Image OverImage { get { return m_OverImage; } set { m_OverImage = value; } }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
            this.MouseEnter += new System.EventHandler(this.FSButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.FSButton_MouseLeave);
            this.MouseHover += new System.EventHandler(this.FSButton_MouseHover);

        }



        #endregion

        /// <summary>
        /// Tag is read as a string, so the tooltip text is null when Tag holds an image or any
        /// other type; any exception here is swallowed.
        /// </summary>
        private void FSButton_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.Text))
                {
                    if (m_ToolTip == null)
                        m_ToolTip = new System.Windows.Forms.ToolTip();
                    m_ToolTip.SetToolTip(this, this.Tag as string);
                }
            }
            catch
            { }
        }

        private void FSButton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (m_LeaveImage != null)
                {
                    this.BackgroundImage = m_LeaveImage;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Keeps the current background in m_LeaveImage so MouseLeave can put it back; nothing is
        /// swapped when OverImage is null.
        /// </summary>
        private void FSButton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (m_OverImage != null)
                {
                    m_LeaveImage = this.BackgroundImage;
                    this.BackgroundImage = m_OverImage;
                }
            }
            catch
            { }
        }
    }
}
