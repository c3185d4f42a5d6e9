using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;
using OptionManager = Taltero.FS2012.Common.OptionManager;

namespace Taltero.SPS2012.Tool.UI.Forms
{
	/// <summary>
	/// 작업 폼: creates a work, or modifies or shows one, with its folders, logging and the rules
	/// it applies. A new work is listed in the owner MainForm's list and tabs.
	/// </summary>
	public partial class WorkForm : FSForm, IFSForm
	{
		#region - Instance -
		public static WorkForm Instance
		{
			get
			{
				lock (syncRoot)
				{
					if (m_Instance == null)
					{
						m_Instance = new WorkForm();
					}
					return m_Instance;
				}
			}
		}

		private static WorkForm m_Instance = null;
		private static object syncRoot = new object();
		#endregion

		#region - Properties -

		/// <summary>
		/// The work being modified or shown, and its folders and checked rules when the form
		/// opened; OK compares them to know whether the work must be analysed again.
		/// </summary>
		public string UpdateWorkName { get; set; }

		public string UpdateSourcePath { get; set; }

		public string UpdateDestPath { get; set; }

		public List<string> UpdateCheckedRule { get; set; }

		/// <summary>
		/// Position of the work in the main window's list and tabs.
		/// </summary>
		public int UpdateWorkIndex { get; set; }

		#endregion

		public WorkForm()
		{
			InitializeComponent();
			this.fsbtnMin.Visible = false;
			ResourceSetting();
		}

		#region - Resource Setting -

		public new void ResourceSetting()
		{
			this.FormTopText = ResourceManager.GetString(CRUDType == EnumCRUDType.Create || CRUDType == EnumCRUDType.None ? "Tool.Display.Main.AddWork" : "Tool.Display.Main.ModifyWork");
			lblWorkName.Text = ResourceManager.GetString("Tool.Display.Work.WorkName");
			lblSourcePath.Text = ResourceManager.GetString("Tool.Display.Work.SourcePath");
			lblDestPath.Text = ResourceManager.GetString("Tool.Display.Work.DestPath");
			cbxLogEnabled.Text = ResourceManager.GetString("Tool.Display.Work.LogFileCreate");
			lblRuleList.Text = ResourceManager.GetString("Tool.Display.Work.RuleList");
			btnAdd.Text = ResourceManager.GetString("Tool.Display.Main.MakeRule");
			btnModify.Text = ResourceManager.GetString("Tool.Display.Common.Modified");
			btnDelete.Text = ResourceManager.GetString("Tool.Display.Common.Delete");
			btnSourcePath.Tag = ResourceManager.GetString("Tool.Display.RuleOption.ToolTipSelectPath");
			btnDestPath.Tag = ResourceManager.GetString("Tool.Display.RuleOption.ToolTipSelectPath");
			btnOk.Text = ResourceManager.GetString("Tool.Display.Common.OK");
			btnCancel.Text = ResourceManager.GetString("Tool.Display.Common.ButtonCancel");
		}

		#endregion

		#region - IFSForm -

		/// <summary>
		/// A blank work; the rule list holds the rules of RuleManager, none checked.
		/// </summary>
		public void InitFormCreate()
		{
			ControlEnabled(true);
			txtWorkName.Text = string.Empty;
			txtSourcePath.Text = string.Empty;
			txtDestPath.Text = string.Empty;
			cbxLogEnabled.Checked = OptionManager.Instance.LogEnabled;

			clbxRuleList.Items.Clear();
			foreach (ARule rule in RuleManager.Instance.RuleList)
			{
				clbxRuleList.Items.Add(rule.RuleName);
			}
		}

		/// <summary>
		/// The work named key; the rule list holds the work's own rules, checked as in the work.
		/// </summary>
		public void InitFormModify(string key)
		{
			IWorkIO work = WorkManager.Instance.WorkSelect(key) as IWorkIO;

			txtWorkName.Text = work.WorkName;
			txtSourcePath.Text = work.SourcePath;
			txtDestPath.Text = work.DestPath;
			cbxLogEnabled.Checked = work.LogEnabled;

			clbxRuleList.Items.Clear();
			foreach (ARule rule in work.WorkRuleList)
			{
				clbxRuleList.Items.Add(rule.RuleName, rule.IsChecked);
			}
		}

		/// <summary>
		/// Called after InitFormModify for a running work: it can be looked at, its rules only
		/// opened read-only.
		/// </summary>
		public void InitFormReadOnly(string key)
		{
			ControlEnabled(false);
		}

		private void ControlEnabled(bool enabled)
		{
			txtWorkName.Enabled = enabled;
			txtSourcePath.Enabled = enabled;
			txtDestPath.Enabled = enabled;
			cbxLogEnabled.Enabled = enabled;
			btnSourcePath.FEnabled = enabled;
			btnDestPath.FEnabled = enabled;
			btnAdd.FEnabled = enabled;
			// MakeRuleForm reads a disabled btnDelete as read-only.
			btnDelete.FEnabled = enabled;
			btnOk.FEnabled = enabled;
		}

		#endregion

		#region - Event -

		private void btnSourcePath_Click(object sender, EventArgs e)
		{
			try
			{
				using (FolderBrowserDialog dialog = new FolderBrowserDialog())
				{
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						this.txtSourcePath.Text = dialog.SelectedPath;
					}
				}
			}
			catch
			{
			}
		}

		private void btnDestPath_Click(object sender, EventArgs e)
		{
			try
			{
				using (FolderBrowserDialog dialog = new FolderBrowserDialog())
				{
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						this.txtDestPath.Text = dialog.SelectedPath;
					}
				}
			}
			catch
			{
			}
		}

		private void clbxRuleList_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Read-only: the checks stay as they are.
			if (!btnOk.Enabled)
			{
				e.NewValue = e.CurrentValue;
			}
		}

		/// <summary>
		/// 규칙 추가: RuleForm adds the rule to RuleManager for a new work, or to the work's own
		/// rules, and lists it here.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				if (!RuleForm.Instance.Visible)
				{
					RuleForm.Instance.SetNull();
					RuleForm.Instance.ResourceSetting();
					RuleForm.Instance.UpdateWork = GetUpdateWork();
					RuleForm.Instance.InitFormCreate();
					RuleForm.Instance.CRUDType = EnumCRUDType.Create;
					RuleForm.Instance.Owner = this;
					RuleForm.Instance.Show();
				}
				else
				{
					RuleForm.Instance.Activate();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 규칙 수정: opens the selected rule in RuleForm, read-only when this form is.
		/// </summary>
		private void btnModify_Click(object sender, EventArgs e)
		{
			try
			{
				if (clbxRuleList.SelectedItem != null && !RuleForm.Instance.Visible)
				{
					string key = clbxRuleList.SelectedItem.ToString();

					RuleForm.Instance.SetNull();
					RuleForm.Instance.ResourceSetting();
					RuleForm.Instance.UpdateWork = GetUpdateWork();
					RuleForm.Instance.IsCheckedRule = clbxRuleList.GetItemChecked(clbxRuleList.SelectedIndex);
					RuleForm.Instance.Owner = this;

					if (CRUDType == EnumCRUDType.ReadOnly)
					{
						RuleForm.Instance.InitFormReadOnly(key);
						RuleForm.Instance.CRUDType = EnumCRUDType.Readonly;
					}
					else
					{
						RuleForm.Instance.InitFormModify(key);
						RuleForm.Instance.CRUDType = EnumCRUDType.Modify;
					}

					RuleForm.Instance.Show(); 
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 규칙 삭제: from RuleManager for a new work, else from the work's own rules.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				if (clbxRuleList.SelectedItem != null)
				{
					string key = clbxRuleList.SelectedItem.ToString();

					if (CRUDType == EnumCRUDType.Create)
					{
						RuleManager.Instance.RuleList.RemoveAll(x => x.RuleName == key);
						RuleManager.Instance.SetRuleFile(null, null);
					}
					else
					{
						GetUpdateWork().WorkRuleList.RemoveAll(x => x.RuleName == key);
					}

					clbxRuleList.Items.Remove(clbxRuleList.SelectedItem);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 확인: makes the work, or updates the one being modified, and shows it in the owner
		/// MainForm.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				MessageHelper.Instance.RemoveToolTip();

				if (!ValidationCheck())
				{
					return;
				}

				List<string> checkedRule = clbxRuleList.CheckedItems.Cast<object>().Select(x => x.ToString()).ToList();
				MainForm main = this.Owner as MainForm;

				if (CRUDType == EnumCRUDType.Create)
				{
					WorkIO work = new WorkIO();
					work.WorkName = txtWorkName.Text;
					work.DateKey = DateTime.Now.ToString("yyyyMMddHHmmss");
					work.SourcePath = txtSourcePath.Text;
					work.DestPath = txtDestPath.Text;
					work.LogEnabled = cbxLogEnabled.Checked;

					WorkManager.Instance.UpdateRule(work, checkedRule);
					WorkManager.Instance.WorkAdd(work);

					// The tab comes first: selecting the list item moves the tab to the same index.
					if (main != null)
					{
						main.tabWork.TabPages.Add(work.WorkName);
						main.lbxWorkState.Items.Add(work.WorkName);
						main.lbxWorkState.SelectedIndex = main.lbxWorkState.Items.Count - 1;
					}
				}
				else if (CRUDType == EnumCRUDType.Update)
				{
					IWorkIO work = GetUpdateWork() as IWorkIO;
					work.WorkName = txtWorkName.Text;
					work.SourcePath = txtSourcePath.Text;
					work.DestPath = txtDestPath.Text;
					work.LogEnabled = cbxLogEnabled.Checked;

					foreach (ARule rule in work.WorkRuleList)
					{
						rule.IsChecked = checkedRule.Contains(rule.RuleName);
					}

					if (main != null)
					{
						main.lbxWorkState.Items[UpdateWorkIndex] = work.WorkName;
						main.tabWork.TabPages[UpdateWorkIndex].Text = work.WorkName;
					}

					// New folders or rules make the last analysis stale: the work starts again.
					if (work.SourcePath != UpdateSourcePath || work.DestPath != UpdateDestPath || !checkedRule.SequenceEqual(UpdateCheckedRule))
					{
						work.WorkState = EnumWorkState.Standby;
						work.Init();

						if (main != null)
						{
							main.DisplayStart();
						}
					}
				}

				this.Close();
				m_Instance = null;
			}
			catch
			{
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			fsbtnExit_Click(sender, e);
		}

		public override void fsbtnExit_Click(object sender, EventArgs e)
		{
			try
			{
				this.Close();
				m_Instance = null;
			}
			catch
			{
			}
		}

		#endregion

		#region - Method -

		/// <summary>
		/// The work being modified or shown; null for a new work.
		/// </summary>
		private IWork GetUpdateWork()
		{
			return CRUDType == EnumCRUDType.Create ? null : WorkManager.Instance.WorkSelect(UpdateWorkName);
		}

		/// <summary>
		/// A name that no other work has, and existing source and destination folders.
		/// </summary>
		private bool ValidationCheck()
		{
			bool check = true;

			if (string.IsNullOrEmpty(txtWorkName.Text))
			{
				MessageHelper.Instance.ToolTipMessage(txtWorkName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Work.NameEmpty"), 3000, new Point(0, -40));
				check = false;
			}
			else if (txtWorkName.Text != UpdateWorkName && WorkManager.Instance.WorkSelect(txtWorkName.Text) != null)
			{
				MessageHelper.Instance.ToolTipMessage(txtWorkName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Work.NameDuplicated"), 3000, new Point(0, -40));
				check = false;
			}

			if (!Directory.Exists(txtSourcePath.Text))
			{
				MessageHelper.Instance.ToolTipMessage(txtSourcePath, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.PathValueWrong"), 3000, new Point(0, -40));
				check = false;
			}

			if (!Directory.Exists(txtDestPath.Text))
			{
				MessageHelper.Instance.ToolTipMessage(txtDestPath, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.PathValueWrong"), 3000, new Point(0, -40));
				check = false;
			}

			return check;
		}

		internal void SetNull()
		{
			m_Instance = null;
		}

		#endregion
	}
}
