/*
 * Drives the login, product-info and licence-key screens through their controls and checks the
 * resulting labels and stored options. Fill reuses the shared LoginForm, showing it if it is
 * hidden, types the address, account and password, and presses OK. Each test closes its forms
 * through fsbtnExit_Click in a finally block. The main-window test also answers the logout
 * confirmation automatically, then unmaps the drive and deletes its temporary folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Forms;
using Xunit;

// Forms LoginForm (through Common SharePointLogin and the SharePoint stand-in), ProductInfoForm and LicenseKeyForm.
public class LoginTests
{
    /// <summary>
    /// Searches the whole control tree for the name. Single throws unless exactly one control
    /// matches.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    static LoginForm Fill(string url, string user, string password)
    {
        LoginForm form = LoginForm.Instance;
        if (!form.Visible) form.Show();
        form.txtURL.Text = url;
        form.txtUserID.Text = user;
        Find<TextBox>(form, "txtUserPW").Text = password;
        Find<Button>(form, "btnOK").PerformClick();
        return form;
    }

    // MainForm's login button: log in, then log out again through the same button (its confirm answered Yes).
    [Fact]
    public void LoginFromTheMainWindowListsTheLibrariesAndLogoutResetsIt()
    {
        string root = Path.Combine(Path.GetTempPath(), "LoginTests");
        // Two library folders under sites/docs, matching the address path. They are listed back
        // sorted as Reports, Shared.
        Directory.CreateDirectory(Path.Combine(root, "sites", "docs", "Shared"));
        Directory.CreateDirectory(Path.Combine(root, "sites", "docs", "Reports"));
        Environment.SetEnvironmentVariable("TALTERO_SHAREPOINT_FOLDER", root);
        // Sets the answer through BeginInvoke so it runs after Shown returns. Setting DialogResult
        // then closes the modal confirmation with Yes.
        EventHandler yes = (sender, e) => { var dialog = (Form)sender; dialog.BeginInvoke(new Action(() => dialog.DialogResult = DialogResult.Yes)); };
        MessageConfirm.Instance.Shown += yes;
        MainForm main = MainForm.Instance;
        try
        {
            main.Show();
            main.btnShowLogin.PerformClick();
            LoginForm form = Fill("http://localhost/sites/docs", "DOM\\alice", "pw");

            OptionManager options = OptionManager.Instance;
            // The login window opened from the main window is owned by it.
            Assert.Same(main, form.Owner);
            Assert.Equal(new[] { "Reports", "Shared" }, Find<ComboBox>(form, "cbxLibrary").Items.Cast<string>());
            Assert.Equal(ResourceManager.GetString("Tool.Information.Login.MappingSuccess"), Find<Label>(form, "lblDescription").Text);
            // The user name is stored encrypted and decrypts to the account part after the domain
            // backslash.
            Assert.Equal("alice", Cryption.GetDecStringFromEncString(options.UserName, EnumDecKeyType.SP_USER, true));
            // The label shows the full account and the number of libraries, here the two folders.
            Assert.Contains("DOM\\alice / " + ResourceManager.GetString("Tool.Display.Work.Library") + " : 2", main.lblLoginInfo.Text);

            form.fsbtnExit_Click(null, null);
            // With a login active, the same button logs out. The confirmation is answered by the
            // Shown handler.
            main.btnShowLogin.PerformClick();

            Assert.Null(options.SPLogin);
            Assert.Equal(ResourceManager.GetString("Tool.Display.Common.CompanyInfo"), main.lblLoginInfo.Text);
            // The address stays filled in after logout.
            Assert.Equal("http://localhost/sites/docs", LoginForm.Instance.txtURL.Text);
            // The drive is unmapped: cancelling it again finds no connection.
            Assert.NotEqual(0, WINAPI.NetworkDrive.WNetCancelConnection2(options.MappedDriveName, 0, 0));
        }
        finally
        {
            MessageConfirm.Instance.Shown -= yes;
            // Cleans up a login left active by a failed assertion: unmaps the drive and clears the
            // session.
            if (OptionManager.Instance.SPLogin != null)
            {
                WINAPI.NetworkDrive.WNetCancelConnection2(OptionManager.Instance.MappedDriveName, 0, 0);
                OptionManager.Instance.SPLogin = null;
            }
            LoginForm.Instance.fsbtnExit_Click(null, null);
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void LoginWithAnEmptyPasswordIsRefused()
    {
        LoginForm form = Fill("http://localhost/sites/docs", "DOM\\alice", "");
        try
        {
            Assert.Null(OptionManager.Instance.SPLogin);
            // An empty password fills the validation label and leaves the description empty.
            Assert.Equal(ResourceManager.GetString("Tool.Validation.Login.AccountEmpty"), Find<Label>(form, "lblAccValidation").Text);
            Assert.Equal(string.Empty, Find<Label>(form, "lblDescription").Text);
        }
        finally
        {
            form.fsbtnExit_Click(null, null);
        }
    }

    // MainForm's product info: sync, show; a key entered in LicenseKeyForm is stored and passes nothing.
    [Fact]
    public void ProductInfoShowsTheLicenceStateAndAKeyGrantsNothing()
    {
        ProductInfoForm info = null;
        try
        {
            info = ProductInfoForm.Instance;
            // Syncs the stored user key before the licence state is rendered.
            Cryption.UsersKeySyncToCurrentUserKey();
            info.Show();
            Label state = Find<Label>(info, "lblLicenseState");
            // With no licence record, the state line reads NotFound.
            Assert.StartsWith(ResourceManager.GetString("Tool.Display.ProductInfo.LicenseState") + " : " + EnumSignResultState.NotFound, state.Text);

            Find<Button>(info, "btnLicenseKey").PerformClick();
            LicenseKeyForm keyForm = LicenseKeyForm.Instance;
            Assert.True(keyForm.Visible);
            Button ok = Find<Button>(keyForm, "btnOK");
            // OK stays disabled until every key box is filled.
            Assert.False(ok.Enabled);
            // Each box in the key control gets the same five letters.
            foreach (TextBox box in Find<Control>(keyForm, "fsLicenseKeyBox").Controls)
                box.Text = "ABCDE";
            ok.PerformClick();

            Assert.False(keyForm.Visible);
            Assert.DoesNotContain(EnumSignResultState.GenuineChecked.ToString(), state.Text);
            Assert.DoesNotContain(EnumSignResultState.TrialChecked.ToString(), state.Text);
            // The refused key leaves no record: the state reads as before.
            info.LicenseRender();
            Assert.StartsWith(ResourceManager.GetString("Tool.Display.ProductInfo.LicenseState") + " : " + EnumSignResultState.NotFound, state.Text);
        }
        finally
        {
            // Removes the sign entries so that later runs start from NotFound again.
            Cryption.DeleteSignReg();
            if (info != null) info.fsbtnExit_Click(null, null);
        }
    }
}
