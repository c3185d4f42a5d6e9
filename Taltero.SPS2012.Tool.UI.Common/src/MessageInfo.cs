/*
 * Shows a message dialog with a short message label, a detail text box that can be expanded, and
 * OK and Detail buttons, and also offers one shared instance that is created on first use. Every
 * constructor runs CommonInit, which builds the controls, loads the localized captions and starts
 * the dialog collapsed at MinimumSize. The Detail button switches the window between MinimumSize
 * and MaximumSize. Message and MessageDetail read and write the label and the text box directly.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Taltero.SPS2012.Tool.UI.Controls;
using System.IO;

namespace Taltero.SPS2012.Tool.UI.Common
{
    public partial class MessageInfo : FSForm
    {
        /// <summary>
        /// These are subtracted from the window size to size fsALL, e.g. 432 - 8 = 424 wide.
        /// </summary>
        private const int WidthGap = 8;
        private const int HeightGap = 37;    
        
        #region 변수

        static MessageInfo _Self;

        #endregion

        #region Property 
        /// <summary>
        /// The getter creates the form when _Self is null. fsbtnExit_Click sets _Self back to null,
        /// so the next read builds a new form.
        /// </summary>
        public static MessageInfo Instance
        {
            get
            {
                if (_Self == null)
                    _Self = new MessageInfo();

                return _Self;
            }
            set { _Self = value; }

        }


        #endregion

        #region 생성자
        public void ResourceSetting()
        {
            btnInfoDetail.Text = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Common.Detail");
            btnInforConfirm.Text = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Common.OK");
            lblInformation.Text = Taltero.FS2012.Common.ResourceManager.GetString("Tool.Display.Common.Information");
        }

        /// <summary>
        /// InitializeComponent must run first, because ResourceSetting writes to controls that it
        /// creates.
        /// </summary>
        public void CommonInit()
        {
            this.InitializeComponent();

            this.ResourceSetting();

            // Window Size 결정
            this.Size = this.MinimumSize;


            //최소화 버튼 감추기
            fsbtnMin.Visible = false;

            // Collapsed layout: a 432x288 minimum gives fsALL a size of 424x251.
            this.fsALL.Size = new System.Drawing.Size(this.MinimumSize.Width - WidthGap, this.MinimumSize.Height - HeightGap);
        }

        public MessageInfo()
        {
            CommonInit();
        }

        public MessageInfo(string infoMessage)
        {
            CommonInit();

            // This runs before Message and MessageDetail are assigned, so it reads the detail text
            // the designer set.
            SetMessageBoxLayout();

            this.Message = infoMessage;
        }

        public MessageInfo(string txt, string detail)
        {
            CommonInit();

            SetMessageBoxLayout();

            this.Message = txt;
            this.MessageDetail = detail;
        }
        #endregion

        #region 속성

        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            get
            {
                return this.lblInfoMessage.Text;
            }

            set
            {
                this.lblInfoMessage.Text = value;
            }
        }

        /// <summary>
        /// MessageDetail
        /// </summary>
        public string MessageDetail
        {
            get
            {
                return this.txtInfoDetail.Text;
            }

            set
            {
                this.txtInfoDetail.Text = value;
            }
        }

        #endregion

        #region 메소드

        /// <summary>
        /// ShowDialog blocks until the form closes; btnInforConfirm_Click ends it with
        /// DialogResult.OK.
        /// </summary>
        public void ShowMessage(String msg)
        {
            this.Message = msg;

            this.ShowDialog();
        }

        #endregion

        #region EVENT 핸들러

        /// <summary>
        /// 폼 종료 버튼
        /// </summary>
        public override void fsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
            _Self = null;
        }

        /// <summary>
        /// 자세히(D)버튼 클릭 이벤트
        /// </summary>
        private void btnInfoDetail_Click(object sender, EventArgs e)
        {
            System.Drawing.Size size = this.Size;            
            // The check uses only the height, so any height other than MinimumSize.Height takes
            // the collapse branch.
            if (size.Height == this.MinimumSize.Height)
            {
                this.fsPanel2.Visible = true;                
                // Expanded layout: 432x465 gives fsALL a size of 424x428, leaving room for the
                // docked detail panel.
                this.fsALL.Size = new System.Drawing.Size(MaximumSize.Width - WidthGap, MaximumSize.Height - HeightGap);
                this.Size = this.MaximumSize;                
                return;
            }

            this.fsPanel2.Visible = false;            
            // The literals 8 and 37 have the same values as WidthGap and HeightGap.
            this.fsALL.Size = new System.Drawing.Size(this.MinimumSize.Width - 8, this.MinimumSize.Height - 37);
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// 확인(Y)버튼 클릭 이벤트
        /// </summary>
        private void btnInforConfirm_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region 기타 메서드

        private void SetMessageBoxLayout()
        {
            string text = this.txtInfoDetail.Text;
            StringReader sr = new StringReader(text);
            int dummy = 0;     //높낮이에 영향을 끼치지 않기 때문에 dummy로 처리
            string line = string.Empty;
            while ((line = sr.ReadLine()) != null)
            {
                if (line.Length > 23)
                {
                    dummy++;
                }

                dummy++;
            }

            // The message label stays hidden after this, even when Message is assigned later.
            lblInfoMessage.Visible = false;            
        }

        #endregion

    }
}
