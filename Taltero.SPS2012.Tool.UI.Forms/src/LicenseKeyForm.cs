/*
 * Collects a licence key in a segmented key box, stores it with Cryption.UpdateLicenseKey, and
 * then has the owning ProductInfoForm re-read and show the licence state. A single instance is
 * created lazily under a lock. It is cleared when the form closes, so the next Instance access
 * builds a fresh form.
 */
using System;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.SPS2012.Tool.UI.Core;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    /// <summary>
    /// Takes a licence key and stores it with Cryption.UpdateLicenseKey; whether it is genuine is
    /// left to Cryption.CheckSignReg, which the product info form shows again.
    /// </summary>
    public partial class LicenseKeyForm : FSForm
    {
        #region 싱글톤 폼 동적 생성
        private static object syncRoot = new object();
        private static LicenseKeyForm m_Instance = null;
        /// <summary>
        /// Once fsbtnExit_Click or SetNull has cleared m_Instance, the next access returns a new
        /// form rather than the closed one.
        /// </summary>
        public static LicenseKeyForm Instance
        {
            get
            {
                lock (syncRoot)
                    if (m_Instance == null)
                    {
                        m_Instance = new LicenseKeyForm();
                    }

                return m_Instance;
            }
        }
        #endregion

        public LicenseKeyForm()
        {
            InitializeComponent();
            ResourceSetting();
        }

        public void ResourceSetting()
        {
            this.FormTopText = ResourceManager.GetString("Tool.Display.ProductInfo.LicenseKey");
            this.btnOK.Text = ResourceManager.GetString("Tool.Display.Common.OK");
            this.btnCancel.Text = ResourceManager.GetString("Tool.Display.Common.ButtonCancel");
        }

        /// <summary>
        /// OK is offered once every segment of the key is filled.
        /// </summary>
        private void fsLicenseKeyBox_ValiedCheck(object sender, ValiedCheckEventArgs e)
        {
            // OK starts disabled in the designer, so no key can be submitted until the box reports
            // true.
            this.btnOK.Enabled = e.State;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If this throws, the form stays open and the exception is published.
                Cryption.UpdateLicenseKey(this.fsLicenseKeyBox.GetKey);
                // The owner is only a ProductInfoForm when this form was shown from its key
                // button, which passes itself as owner.
                ProductInfoForm form = this.Owner as ProductInfoForm;
                if (form != null)
                    form.LicenseRender();
                fsbtnExit_Click(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
        }

        public override void fsbtnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
                m_Instance = null;
            }
            catch { }
        }

        /// <summary>
        /// Drops the reference without closing, so the next Instance access creates a new form.
        /// </summary>
        internal void SetNull()
        {
            m_Instance = null;
        }
    }
}
