/*
 * Shows the licence state reported by Cryption.CheckSignReg and lets the user enter a new key
 * through LicenseKeyForm. The state line is rendered on Load. It is rendered again by
 * ResourceSetting while the form is visible. LicenseKeyForm also re-renders it after storing a
 * key, because it is shown with this form as its owner. As with the key form, one instance is
 * created lazily under a lock and cleared on close.
 */
using System;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Common;
using OptionManager = Taltero.FS2012.Common.OptionManager;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    /// <summary>
    /// Shows the licence state that Cryption reads from the registry record, and opens
    /// LicenseKeyForm. The state is read when the form loads, after MainForm has synced the user
    /// key.
    /// </summary>
    public partial class ProductInfoForm : FSForm
    {
        #region 싱글톤 폼 동적 생성
        private static object syncRoot = new object();
        private static ProductInfoForm m_Instance = null;
        /// <summary>
        /// After m_Instance has been cleared by closing or SetNull, the next access builds a new
        /// form.
        /// </summary>
        public static ProductInfoForm Instance
        {
            get
            {
                lock (syncRoot)
                    if (m_Instance == null)
                    {
                        m_Instance = new ProductInfoForm();
                    }

                return m_Instance;
            }
        }
        #endregion

        public ProductInfoForm()
        {
            InitializeComponent();
            ResourceSetting();
        }

        public void ResourceSetting()
        {
            this.FormTopText = ResourceManager.GetString("Tool.Display.ProductInfo.Title");
            this.btnLicenseKey.Text = ResourceManager.GetString("Tool.Display.ProductInfo.LicenseKey");
            this.btnClose.Text = ResourceManager.GetString("Tool.Display.Common.ButtonClose");
            // Before the form is shown, Load does the rendering, so this call only refreshes an
            // open form.
            if (this.Visible)
                LicenseRender();
        }

        /// <summary>
        /// CheckSignReg's state (with the days left of a trial), and the free version's limits
        /// unless the licence is genuine.
        /// </summary>
        public void LicenseRender()
        {
            string state;
            try
            {
                // The state text is the enum name. For example, a trial with 12 whole days left in
                // LeftTime shows "TrialChecked (12d)". Any state except GenuineChecked is then
                // followed by a blank line and the AboutFree text.
                SignResultType sign = Cryption.CheckSignReg();
                state = sign.SignResultState.ToString();
                if (sign.SignResultState == EnumSignResultState.TrialChecked)
                    state += string.Format(" ({0}d)", sign.LeftTime.Days);
                if (sign.SignResultState != EnumSignResultState.GenuineChecked)
                    state += "\r\n\r\n" + OptionManager.Instance.AboutFree;
            }
            catch (Exception ex)
            {
                // A failed check shows the exception message in place of the state, so the label
                // is still set.
                state = ex.Message;
            }
            this.lblLicenseState.Text = string.Format("{0} : {1}", ResourceManager.GetString("Tool.Display.ProductInfo.LicenseState"), state);
        }

        private void ProductInfoForm_Load(object sender, EventArgs e)
        {
            LicenseRender();
        }

        private void btnLicenseKey_Click(object sender, EventArgs e)
        {
            try
            {
                // When the key form is not shown, its instance is cleared and rebuilt, so each
                // opening starts with an empty key box. Show(this) makes this form its owner.
                if (!LicenseKeyForm.Instance.Visible)
                {
                    LicenseKeyForm.Instance.SetNull();
                    LicenseKeyForm.Instance.ResourceSetting();
                    LicenseKeyForm.Instance.Show(this);
                }
                else
                {
                    // An open key form is brought to the front instead of opening a second one.
                    LicenseKeyForm.Instance.Activate();
                }
            }
            catch { }
        }

        public override void fsbtnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
                // Clearing after Close makes the next Instance access build a new form.
                m_Instance = null;
            }
            catch { }
        }

        internal void SetNull()
        {
            m_Instance = null;
        }
    }
}
