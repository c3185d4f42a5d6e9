/*
 * A ProgressBar that paints itself with a vertical gradient when OptionManager.ModernUI is true,
 * and otherwise keeps the native drawing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    public class FSProgressBar : ProgressBar
    {
        public FSProgressBar()
        {
            InitializeComponent();
        }

        public FSProgressBar(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// UserPaint is needed for OnPaint to do the drawing. The flag is read only once, here, so
        /// changing ModernUI later does not switch the drawing mode.
        /// </summary>
        private void InitializeComponent()
        {
            SetStyle(ControlStyles.UserPaint, OptionManager.ModernUI);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (OptionManager.ModernUI)
            {
                //Rectangle를 정의합니다.
                LinearGradientBrush brush = null;
                Rectangle _Rec = new Rectangle(0, 0, Width, this.Height);

                if (ProgressBarRenderer.IsSupported)
                {
                    ProgressBarRenderer.DrawHorizontalBar(e.Graphics, _Rec);
                }

                //사각형의 영역을 지정합니다.
                _Rec.Width = (int)(_Rec.Width * (Convert.ToDouble(Value) / Convert.ToDouble(Maximum))) - 4;
                // The fill is shrunk by 4 in each direction and drawn 2 pixels in from the edges.
                // For a width of 200 at Value 50 of 100, the width above is 100 - 4 = 96; at Value
                // 0 it is -4, so nothing is filled.
                _Rec.Height -= 4;

                //그림을 그립니다.
                if (_Rec.Width > 0)
                {
                    // The gradient runs from ForeColor at the top to BackColor at the bottom.
                    brush = new LinearGradientBrush(_Rec, this.ForeColor ,BackColor, LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(brush, 2, 2, _Rec.Width, _Rec.Height);
                }
            }
        }
    }
}
