using System;
using System.Linq;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;
using OptionManager = Taltero.FS2012.Common.OptionManager;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    /// <summary>
    /// Logs in to a document site through SharePointLogin, which reports its progress here
    /// (IMessage), and lists the libraries found.
    /// </summary>
    public partial class LoginForm : FSForm, IMessage
    {
        public LoginForm()
        {
            // Builds every control and layout defined in the designer partial class.
            InitializeComponent();
            ResourceSetting();
            this.lblUrlValidation.Text = string.Empty;
            this.lblAccValidation.Text = string.Empty;
            this.lblDescription.Text = string.Empty;
        }

        #region 싱글톤 폼 동적 생성
        private static object syncRoot = new object();
        private static LoginForm m_Instance = null;
        public static LoginForm Instance
        {
            get
            {
                lock (syncRoot)
                    if (m_Instance == null)
                    {
                        m_Instance = new LoginForm();
                    }

                return m_Instance;
            }
        }
        #endregion

        public void ResourceSetting()
        {
            this.fsButton1.Text = ResourceManager.GetString("Tool.Display.Common.OK");
            this.fsButton2.Text = ResourceManager.GetString("Tool.Display.Common.ButtonCancel");
            this.fsLabel10.Text = ResourceManager.GetString("Tool.Display.Work.Library");
        }

        /// <summary>
        /// Maps the site; on success the login is kept in OptionManager (the user name encrypted,
        /// read back as SP_USER) and the main window shows it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.lblUrlValidation.Text = string.Empty;
                this.lblAccValidation.Text = string.Empty;
                this.cbxLibrary.Items.Clear();

                SharePointLogin login = new SharePointLogin(txtURL.Text, txtUserID.Text, txtUserPW.Text);
                login.OwnerForm = this;
                if (login.MappingDrives())
                {
                    OptionManager.Instance.SPLogin = login;
                    OptionManager.Instance.SiteURL = login.URL;
                    OptionManager.Instance.UserName = Cryption.GetEncStringFromDecString(login.UserName, EnumEncKeyType.ASE, true);
                    OptionManager.Instance.Domain = login.Domain;
                    OptionManager.Instance.LibraryCount = login.GetCurrentMappingList.Count;

                    this.cbxLibrary.Items.AddRange(login.GetCurrentMappingList.Values.ToArray<object>());
                    if (this.cbxLibrary.Items.Count > 0)
                        this.cbxLibrary.SelectedIndex = 0;

                    // One login at a time: logout goes through the main window.
                    this.btnOK.FEnabled = false;

                    MainForm main = this.Owner as MainForm;
                    if (main != null)
                        main.ResourceSetting();
                }
                else
                {
                    // MappingDrives refuses an empty field without a message of its own.
                    if (string.IsNullOrEmpty(login.URL))
                        MessageRender(ResourceManager.GetString("Tool.Validation.Login.URLEmpty"), txtURL);
                    if (string.IsNullOrEmpty(login.UserName) || string.IsNullOrEmpty(login.Password))
                        MessageRender(ResourceManager.GetString("Tool.Validation.Login.AccountEmpty"), txtUserID);
                }
            }
            catch (Exception ex)
            {
                // SharePointLogin has already shown the message.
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

        #region IMessage
        /// <summary>
        /// Shows the text in the validation label beside the control.
        /// </summary>
        public void MessageRender(string text, Control control)
        {
            if (control == txtURL)
                this.lblUrlValidation.Text = text;
            else
                this.lblAccValidation.Text = text;
        }

        public void InfoRender(string text)
        {
            this.lblDescription.Text = text;
            this.lblDescription.Refresh();
        }
        #endregion

        internal void SetNull()
        {
            m_Instance = null;
        }
    }
}
