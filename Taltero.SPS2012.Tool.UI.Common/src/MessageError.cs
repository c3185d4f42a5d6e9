using Taltero.SPS2012.Tool.UI.Controls;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Common
{
    /// <summary>
    /// 오류 페이지
    /// </summary>
    public partial class MessageError : FSForm
    {
        #region Field
        /// <summary>
        /// Horizontal and vertical space left between the form's size and fsALL; both resize paths
        /// subtract them.
        /// </summary>
        private const int WidthGap = 10;
        private const int HeightGap = 37;
        private static MessageError _Self;
        #endregion Field

        #region Instance
        /// <summary>
        /// MessageError Instance 정보를 제공한
        /// </summary>
        public static MessageError Instance
        {
            get
            {
                // Created lazily on first read; the setter can replace or clear it.
                if (_Self == null)
                {
                    _Self = new MessageError();
                }
                return _Self;
            }
            set
            {
                _Self = value;
            }
        }
        #endregion Instance

        #region Localization
        /// <summary>
        /// 로컬라이제이션 처리
        /// </summary>
        public void ResourceSetting()
        {
            btnErrorConfirm.Text = ResourceManager.GetString("Tool.Display.Common.OK");
            btnErrorDetail.Text = ResourceManager.GetString("Tool.Display.Common.Detail");
            lblError.Text = ResourceManager.GetString("Tool.Display.Common.Error");
        }
        #endregion Localization

        #region 폼로딩
        /// <summary>
        /// 오류 폼의 초기화 처리를 정의합니다.
        /// </summary>
        public void CommonInit()
        {
            // Designer controls must exist before the localized text and sizes below are applied
            // to them.
            InitializeComponent();

            ResourceSetting();

            // 기본 값 설정
            this.Size = MinimumSize;

            // With the designer's 435x288 minimum this gives a 425x251 inner panel, which cuts off
            // the detail area that starts at y=248.
            fsALL.Size = new Size(MinimumSize.Width - WidthGap, MinimumSize.Height - HeightGap);

            // 버튼 설정
            fsbtnMin.Visible = false;
        }

        /// <summary>
        /// MessageError 폼의 생성자입니다.
        /// </summary>
        public MessageError()
        {
            CommonInit();
        }

        /// <summary>
        /// MessageError 폼의 생성자입니다.
        /// </summary>
        /// <param name="errMessage">오류 메시지</param>
        public MessageError(string errMessage)
            : this()
        {
            // In the message box layout the message text is shown in lblError and the message label is hidden.
            lblError.Text = errMessage;
            SetMessageBoxLayout();
        }
        #endregion 폼로딩

        #region Property

        /// <summary>
        /// 오류 메시지의 프로퍼티입니다.
        /// </summary>
        public String Message
        {
            get { return lblErrorMessage.Text; }
            set { lblErrorMessage.Text = value; }
        }

        /// <summary>
        /// 오류 메시지 상세의 프로퍼티입니다.
        /// </summary>
        public String MessageDetail
        {
            get { return txtErrorDetail.Text; }
            set { txtErrorDetail.Text = value; }
        }
        #endregion Property

        #region 사용자 이벤트


        /// <summary>
        /// 메시지 박스 표출형태로 레이아웃을 조정합니다.
        /// </summary>
        private void SetMessageBoxLayout()
        {
            lblErrorMessage.Visible = false;
        }

        /// <summary>
        /// 창 닫기 버튼 클릭시 처리 로직
        /// </summary>
        /// <param name="sender">e</param>
        /// <param name="e">EventArgs</param>
        public override void fsbtnExit_Click(object sender, EventArgs e)
        {
            Close();
            // Clearing the shared instance makes the next Instance read build a fresh form instead
            // of returning a closed one.
            _Self = null;
        }

        /// <summary>
        /// 자세히 버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender">e</param>
        /// <param name="e">EventArgs</param>
        private void btnErrorDetail_Click(object sender, EventArgs e)
        {
            // Expanded and collapsed are told apart only by whether the height equals MinimumSize
            // (288), so any other height counts as expanded and the next click collapses to 288.
            if (Size.Height == MinimumSize.Height)
            {
                // 펼쳐질때만 상세 내용 보여준다
                fsPanel2.Visible = true;

                // fsALL is resized before the form so the inner panel matches the new frame, 10
                // narrower and 37 shorter: 435x464 gives 425x427.
                fsALL.Size = new Size(MaximumSize.Width - WidthGap, MaximumSize.Height - HeightGap);
                Size = MaximumSize;
            }
            else
            {
                // 닫힐때는 상세 내용을 숨긴다
                fsPanel2.Visible = false;

                fsALL.Size = new Size(MinimumSize.Width - WidthGap, MinimumSize.Height - HeightGap);
                Size = MinimumSize;
            }
        }

        /// <summary>
        /// 확인버튼 클릭시 처리 로직
        /// </summary>
        /// <param name="sender">e</param>
        /// <param name="e">EventArgs</param>
        private void btnErrorConfirm_Click(object sender, EventArgs e)
        {
            // Setting OK before Close lets a ShowDialog caller read the result.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion 사용자 이벤트
    }
}
