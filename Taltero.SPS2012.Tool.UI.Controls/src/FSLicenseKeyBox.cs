/*
 * Shows a key split across a row of equally wide boxes on a panel and raises ValiedCheck whenever
 * any box's text changes. KeyItemCount, ControlSideWidth and ItemWidth each rebuild the row
 * through Render. Render lays the boxes out left to right with ControlSideWidth pixels between
 * them and resizes the panel to fit. GetKey joins the boxes' text in order, and SetFocusFirst puts
 * the caret in the first box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSLicenseKeyBox : Panel
    {
        public FSLicenseKeyBox()
        {
            InitializeComponent();
        }

        public FSLicenseKeyBox(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        public delegate void ValiedCheckHandler(object sender, ValiedCheckEventArgs e);
        public event ValiedCheckHandler ValiedCheck;

        //라이센스 키 갯수
        private int m_KeyItemCount;
        private int m_ControlSideWidth;
        private int m_ItemWidth;

        private List<STextBox> LicenseItemList { get; set; }

        public int KeyItemCount
        {
            get { return this.m_KeyItemCount; }
            set
            {
                // Growing appends only the extra boxes, so the boxes already filled are kept. Any
                // other value, including the current one, discards every box and creates that many
                // new empty ones.
                if (m_KeyItemCount < value)
                {
                    for (int i = 0; i < value - m_KeyItemCount; i++)
                    {
                        STextBox box = new STextBox();
                        this.LicenseItemList.Add(box);
                    }
                }
                else
                {
                    this.LicenseItemList.Clear();
                    for (int i = 0; i < value; i++)
                    {
                        STextBox box = new STextBox();
                        this.LicenseItemList.Add(box);
                    }
                }
                this.m_KeyItemCount = value;
                this.Render(this.m_ItemWidth);
            }
        }


        public int ControlSideWidth
        {
            get
            {
                return this.m_ControlSideWidth;
            }

            set
            {
                this.m_ControlSideWidth = value;
                this.Render(this.m_ItemWidth);
            }
        }

        public int ItemWidth
        {
            get
            {
                return this.m_ItemWidth;
            }

            // Render receives the new width as an argument, so it can run before the field is
            // updated.
            set
            {
                this.Render(value);
                this.m_ItemWidth = value;
            }
        }

        /// <summary>
        /// Concatenates the text of every box in list order with no separator; with no boxes it
        /// returns an empty string.
        /// </summary>
        public string GetKey
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < this.LicenseItemList.Count; i++)
                {
                    stringBuilder.Append(this.LicenseItemList[i].Text);
                }

                return stringBuilder.ToString();
                }
        }

        /// <summary>
        /// The list must exist before KeyItemCount is set, because that setter fills it. Each of
        /// the three setters renders, and only the last one, ItemWidth, renders with a real width,
        /// taken from a default TextBox.
        /// </summary>
        private void InitializeComponent()
        {
            this.LicenseItemList = new List<STextBox>();
            this.KeyItemCount = 5;
            this.ControlSideWidth = 10;
            this.ItemWidth = (new TextBox()).Width;
        }

        public void SetFocusFirst()
        {
            if (this.LicenseItemList != null && this.LicenseItemList.Count > 0)
            {
                this.LicenseItemList[0].Return().Focus();
              
                this.LicenseItemList[0].Return().Select();//텍스트 선택
            }
        }

        /// <summary>
        /// Clears the panel's controls and re-adds the control of each box in the list, so boxes
        /// dropped from the list also leave the panel.
        /// </summary>
        private void Render(int width)
        {
            this.Controls.Clear();
            var prevLocation = 0;
            var margin = 0;
            var prevWidth = 0;
            foreach (var obj in this.LicenseItemList)
            {
                obj.Width = width;

                // ValiedCheck gets true when the total text length of all boxes equals their total
                // MaxLength. For example, five boxes with MaxLength 5 holding 25 characters in all
                // give true.
                EventHandler ValidedCheckEventHandler = (s, e) =>
                {
                    if (this.ValiedCheck != null && this.LicenseItemList.Count > 0)
                    {
                        this.ValiedCheck(this, new ValiedCheckEventArgs(this.LicenseItemList.Select(x => x.Return()).Sum(x => x.TextLength) == this.LicenseItemList.Select(x => x.Return()).Sum(x => x.MaxLength)));
                    }
                };
                
                var box = obj.Return();
                box.TextChanged += ValidedCheckEventHandler;

                // margin counts the boxes already placed, and prevLocation becomes
                // ControlSideWidth after the first box, so box i lands at
                // i*(width+ControlSideWidth). With width 100 and spacing 10, the x positions are
                // 0, 110 and 220.
                obj.Location = new System.Drawing.Point((prevWidth * margin) + (prevLocation * margin), 0);
                if (prevLocation == 0)
                    prevLocation = this.m_ControlSideWidth;
                prevWidth = obj.Width;
                margin++;
                this.Controls.Add(obj.Return());
            }

            // Five boxes of width 100 with spacing 10 give 5*100 + 4*10 = 540 pixels; an empty
            // list falls back to 100 by 21.
            if (this.LicenseItemList.Count > 0)
            {
                this.Height = this.LicenseItemList[0].Height;
                this.Width = (this.LicenseItemList.Count * this.LicenseItemList[0].Width) + ((this.LicenseItemList.Count - 1) * this.m_ControlSideWidth);
            }
            else
            {
                this.Height = 21;
                this.Width = 100;
            }
        }
    }
    /// <summary>
    /// Carries the result of the length comparison made in Render as State.
    /// </summary>
    public class ValiedCheckEventArgs : EventArgs
    {
        public bool State { get; set; }
        public ValiedCheckEventArgs(bool state)
        {
            this.State = state;
        }
    }
}
