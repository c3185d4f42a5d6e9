/*
 * Shows and saves the tool's common options: work mode, default copy or move action, UI language,
 * the log switch, and the log, filter and compress folders. The form is a lazily built singleton.
 * The constructor localizes the controls, loads the current values from the option managers and
 * records the starting work mode in WorkTypeIdx. A language change is saved at once and pushed to
 * the visible forms, while the other settings are written only when OK passes path validation and
 * the work-mode guard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common.Log;
using Taltero.SPS2012.Tool.UI.Controls;

namespace Taltero.SPS2012.Tool.UI.Forms
{
	/// <summary>
	/// 공통 옵션 폼
	/// </summary>
	public partial class CommonOptionForm : Common.FSForm
	{
		#region - Instance -
		/// <summary>
		/// Builds the form on first access under syncRoot, so two threads cannot create two forms.
		/// Each close path sets m_Instance back to null, so the next access builds a new form that
		/// reloads the options.
		/// </summary>
		public static CommonOptionForm Instance {
			get {
				lock (syncRoot)
				{
					if(m_Instance == null)
					{
						m_Instance = new CommonOptionForm();
					}
					return m_Instance;
				}
			}
		}

		private static CommonOptionForm m_Instance = null;
		private static object syncRoot = new object(); 
		#endregion

		#region - Properties -
		
		/// <summary>
		/// Work mode selected when the form was built: 0 single, 1 multi, 2 select. This is the
		/// same mapping btnOk_Click uses for currIdx.
		/// </summary>
		public int WorkTypeIdx { get; set; }

		#endregion

		#region - Resource Setting -

		/// <summary>
		/// 폼에 출력하는 문자열 설정
		/// </summary>
		public void ResourceSetting()
		{
			// Controls
			lblPerform.Text = ResourceManager.GetString("Tool.Display.CommonOption.WorkPerformOption");
			lblDefaultAction.Text = ResourceManager.GetString("Tool.Display.CommonOption.DefaultAction");
			rdoSingle.Text = ResourceManager.GetString("Tool.Display.CommonOption.WorkTypeSingle");
			rdoMulti.Text = ResourceManager.GetString("Tool.Display.CommonOption.WorkTypeMulti");
			rdoSelect.Text = ResourceManager.GetString("Tool.Display.CommonOption.WorkTypeSelect");

			// French strings get different spacing for the three work-mode radios than other
			// cultures. Each GroupSetting call comes after its texts are set, so it lays out the
			// new auto-sized widths.
			if (OptionManager.Instance.CurrentCulture == "fr-FR")
			{
				ControlSetting.GroupSetting(new List<Control>() { rdoSingle, rdoMulti, rdoSelect }, false, 10, 10);
			}
			else
			{
				ControlSetting.GroupSetting(new List<Control>() { rdoSingle, rdoMulti, rdoSelect }, false, 10, 30, 120);
			}

			rdoCopy.Text = ResourceManager.GetString("Tool.Display.CommonOption.Copy");
			rdoMove.Text = ResourceManager.GetString("Tool.Display.CommonOption.Move");
			ControlSetting.GroupSetting(new List<Control>() { rdoCopy, rdoMove}, false, 10, 30);

			lblLang.Text = ResourceManager.GetString("Tool.Display.CommonOption.LanguageSetting");
			cbxLogEnabled.Text = ResourceManager.GetString("Tool.Display.Work.LogFileCreate");
			lblDefaultPath.Text = ResourceManager.GetString("Tool.Display.CommonOption.DefaultPath");			
			lblLogPath.Text = ResourceManager.GetString("Tool.Display.CommonOption.LogPath");
			lblFilterPath.Text = ResourceManager.GetString("Tool.Display.CommonOption.FilterPath");
			lblCompressPath.Text = ResourceManager.GetString("Tool.Display.CommonOption.CompressPath");

			// button
			btnOk.Text = ResourceManager.GetString("Tool.Display.Common.OK");
			btnCancel.Text = ResourceManager.GetString("Tool.Display.Common.ButtonCancel");

			// Lays out the three path rows (label, text box, browse button) together, so they line
			// up again after the labels change length.
			ControlSetting.GroupSettingFixedMirror(false, 1, 5, 1, new List<Control>[3] { 
				new List<Control>{ lblLogPath, txtLogPath, btnLogPath },
				new List<Control>{ lblFilterPath, txtDefaultFilterPath, btnDefaultFilterPath },
				new List<Control>{ lblCompressPath, txtCompressedPath, btnDefaultCompressedPath } });

			// Aligns the format combo with the log text box as just repositioned, then places the
			// log checkbox after the combo.
			cbxLogFormat.Location = new Point(txtLogPath.Location.X, cbxLogFormat.Location.Y);
			ControlSetting.GroupSetting(new List<Control>() { cbxLogFormat, cbxLogEnabled }, false, 5, 12);

			btnLogPath.Tag = ResourceManager.GetString("Tool.Display.RuleOption.ToolTipSelectPath");
			btnDefaultFilterPath.Tag = ResourceManager.GetString("Tool.Display.RuleOption.ToolTipSelectPath");
			btnDefaultCompressedPath.Tag = ResourceManager.GetString("Tool.Display.RuleOption.ToolTipSelectPath");
		}
		#endregion

		#region - Constructors -

		/// <summary>
		/// 생성자
		/// </summary>
		public CommonOptionForm()
		{
			// The controls must exist before ResourceSetting and InitOptionValue touch them.
			// WorkTypeIdx is read from the radios only after InitOptionValue has checked the saved
			// mode.
			InitializeComponent();
			this.fsbtnMin.Visible = false;
			ResourceSetting();

			InitOptionValue();
			if (rdoSingle.Checked)
			{
				this.WorkTypeIdx = 0;
			}
			else if (rdoMulti.Checked)
			{
				this.WorkTypeIdx = 1;
			}
			else if (rdoSelect.Checked)
			{
				this.WorkTypeIdx = 2;
			}

			// The format list holds a single entry, so index 0 is the only choice.
			this.cbxLogFormat.SelectedIndex = 0;
		}

		#endregion

		#region - Form Loads -

		/// <summary>
		/// 폼 로드 : 초기 옵션 값 얻기
		/// </summary>
		private void InitOptionValue()
		{
			// Path entries are matched by a key read from resources, so that string must equal the
			// Key stored in PathItemList. With no match, FirstOrDefault gives null and the text
			// box keeps its empty designer text.
			string logDefaultKey = ResourceManager.GetString("Tool.Display.RuleOption.LogDefaultKey");
			var logPath = Core.OptionManager.Instance.PathItemList
				.Where(x => x.Key == logDefaultKey)
				.Select(x => x.Value)
				.FirstOrDefault();

			string filterDefaultKey = ResourceManager.GetString("Tool.Display.RuleOption.FilterDefaultKey");
			var filterPath = Core.OptionManager.Instance.PathItemList
				.Where(x => x.Key == filterDefaultKey)
				.Select(x => x.Value)
				.FirstOrDefault();

			string compressDefaultKey = ResourceManager.GetString("Tool.Display.RuleOption.CompressDefaultKey");
			var compressPath = Core.OptionManager.Instance.PathItemList
				.Where(x => x.Key == compressDefaultKey)
				.Select(x => x.Value)
				.FirstOrDefault();

			// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so loading
			// neither saves nor relocalizes. LangIndex must be 0 or 1 to fit the two items.
			this.cbxLang.SelectedIndex = OptionManager.Instance.LangIndex;
			if (logPath != null)
			{
				this.txtLogPath.Text = logPath;
			}

			if (filterPath != null)
			{
				this.txtDefaultFilterPath.Text = filterPath;
			}

			if (compressPath != null)
			{
				this.txtCompressedPath.Text = compressPath;
			}

			// 수행옵션
			switch (OptionManager.Instance.WorkType)
			{
				// A value outside these cases leaves the designer default, select mode, checked.
				case EnumWorkType.MULTI:
					this.rdoMulti.Checked = true;
					break;
				case EnumWorkType.SINGLE:
					this.rdoSingle.Checked = true;
					break;
				case EnumWorkType.SELECT:
					this.rdoSelect.Checked = true;
					break;
			}

			// 기본액션
			switch (OptionManager.Instance.DefaultActionType)
			{
				// Any other value leaves copy, the designer default, checked.
				case EnumDefaultActionType.COPY:
					this.rdoCopy.Checked = true;
					break;
				case EnumDefaultActionType.MOVE:
					this.rdoMove.Checked = true;
					break;
			}
           
			// 로그생성여부
			this.cbxLogEnabled.Checked = OptionManager.Instance.LogEnabled;
		}
		#endregion

		#region - Button Event -

		private void cbxLang_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				// The culture is read before and after storing the index, so relocalizing happens
				// only when the new index maps to a different culture. The choice is serialized
				// right away, so it survives Cancel.
				string currCultureOld = OptionManager.Instance.CurrentCulture.ToString();

				OptionManager.Instance.LangIndex = this.cbxLang.SelectedIndex;
				OptionManager.Instance.Serialize();

				// 바뀐 다중언어값 반영 
				string currCultureNew = OptionManager.Instance.CurrentCulture.ToString();

				if (currCultureOld != currCultureNew)
				{
					this.ResourceSetting();

					// The owner is cast to MainForm, so this form must be shown with the main
					// window as its owner. Otherwise the exception ends in the catch, and the
					// forms below keep their old text.
					if (((MainForm)this.Owner).Visible) ((MainForm)this.Owner).ResourceSetting();
					if (MakeRuleForm.Instance.Visible) MakeRuleForm.Instance.ResourceSetting();
					if (DynamicScriptEditForm.Instance.Visible) DynamicScriptEditForm.Instance.ResourceSetting();
					if (RuleForm.Instance.Visible) RuleForm.Instance.ResourceSetting();
					if (RuleOptionForm.Instance.Visible) RuleOptionForm.Instance.ResourceSetting();
					if (WorkForm.Instance.Visible) WorkForm.Instance.ResourceSetting();
					if (LoginForm.Instance.Visible) LoginForm.Instance.ResourceSetting();								
					if (ProductInfoForm.Instance.Visible) ProductInfoForm.Instance.ResourceSetting();
					if (LicenseKeyForm.Instance.Visible) LicenseKeyForm.Instance.ResourceSetting();					
					
					// The message dialogs and the rule manager are relocalized whether or not they
					// are visible.
					Common.MessageConfirm.Instance.ResourceSetting();
					Common.MessageError.Instance.ResourceSetting();
					Common.MessageInfo.Instance.ResourceSetting();
					Core.RuleManager.Instance.ResourceSetting();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 클릭 : 로그파일 경로 설정 버튼.
		/// </summary>
		private void btnLogPath_Click(object sender, EventArgs e)
		{
			try
			{
				// The chosen folder only fills the text box; nothing is stored until OK.
				using (FolderBrowserDialog dialog = new FolderBrowserDialog())
				{
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						this.txtLogPath.Text = dialog.SelectedPath;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 클릭 : 기본필터경로 설정 버튼.
		/// </summary>
		private void btnDefaultFilterPath_Click(object sender, EventArgs e)
		{
			try
			{
				// As with the log path, the folder is kept only once OK succeeds.
				using (FolderBrowserDialog dialog = new FolderBrowserDialog())
				{
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						this.txtDefaultFilterPath.Text = dialog.SelectedPath;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 클릭 : 기본압축경로 설정 버튼.
		/// </summary>
		private void btnDefaultCompressedPath_Click(object sender, EventArgs e)
		{
			try
			{
				using (FolderBrowserDialog dialog = new FolderBrowserDialog())
				{
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						this.txtCompressedPath.Text = dialog.SelectedPath;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 클릭 : 폼 닫기 버튼.
		/// </summary>
		public override void fsbtnExit_Click(object sender, EventArgs e)
		{
			try
			{
				this.Close();
				// Clearing the singleton after Close makes the next Instance access build a new
				// form, which drops unsaved edits. The language choice was already saved when it
				// was picked.
				m_Instance = null;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 클릭 : 취소 버튼.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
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

		/// <summary>
		/// 수행옵션 변경시 수행중이면 변경 불가.
		/// </summary>
		/// <returns></returns>
		private bool WorkListCheck()
		{
			// Returns false as soon as any work is paused or running; an empty list gives true.
			foreach (var item in Core.WorkManager.Instance.WorkList)
			{
				if (item.WorkState == EnumWorkState.PAUSE
					|| item.WorkState == EnumWorkState.RUNNING)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 클릭 : 확인 버튼.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				//Row 단위 툴팁제거
				Common.MessageHelper.Instance.RemoveToolTip();

				// All three path boxes are checked before anything is written, so a failure leaves
				// every option unchanged and the form open.
				if (!VaildationCheckPath())
				{
					return;
				}

				if (WorkListCheck())
				{
					if (rdoMulti.Checked)
					{
						OptionManager.Instance.WorkType = EnumWorkType.MULTI;
					}
					else if (rdoSingle.Checked)
					{
						OptionManager.Instance.WorkType = EnumWorkType.SINGLE;
					}
					else if (rdoSelect.Checked)
					{
						OptionManager.Instance.WorkType = EnumWorkType.SELECT;
					}
				}
				else
				{
					int currIdx = -1;
					if (rdoSingle.Checked)
					{
						currIdx = 0;
					}
					else if (rdoMulti.Checked)
					{
						currIdx = 1;
					}
					else if (rdoSelect.Checked)
					{
						currIdx = 2;
					}

					// Example: WorkTypeIdx is 0 (single) and the user picks multi while a job
					// runs. currIdx 1 differs, so the tooltip shows and the handler returns before
					// any option, path included, is written. Picking the same mode passes, and
					// WorkType is left as it was.
					if (this.WorkTypeIdx != currIdx && currIdx != -1)
					{
						//Messages 수행옵션은 작업 존재시변경 불가
						Common.MessageHelper.Instance.ToolTipMessage(this.fsGroupBox3, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.CommonOption.PerformOptionChangeFaild"), 3000, new Point(0, -40));
						return;
					}
				}

				// 기본액션
				if (rdoCopy.Checked)
				{
					OptionManager.Instance.DefaultActionType = EnumDefaultActionType.COPY;
				}
				else if (rdoMove.Checked)
				{
					OptionManager.Instance.DefaultActionType = EnumDefaultActionType.MOVE;
				}				

				//로그생성유무
				OptionManager.Instance.LogEnabled = this.cbxLogEnabled.Checked;


				// 로그파일경로
				string logDefaultKey = ResourceManager.GetString("Tool.Display.RuleOption.LogDefaultKey");
				// First throws if no entry has this key. The catch then ends the handler: the
				// earlier in-memory changes are kept but not serialized, and the form stays open.
				var logPathIdx = Core.OptionManager.Instance.PathItemList.IndexOf(
					Core.OptionManager.Instance.PathItemList
					.Where(x => x.Key == logDefaultKey)
					.First());

				Core.OptionManager.Instance.PathItemList[logPathIdx].Value = this.txtLogPath.Text;

				// 필터기본경로
				string filterDefaultKey = ResourceManager.GetString("Tool.Display.RuleOption.FilterDefaultKey");
				var filterPathIdx = Core.OptionManager.Instance.PathItemList.IndexOf(
					Core.OptionManager.Instance.PathItemList
					.Where(x => x.Key == filterDefaultKey)
					.First());

				Core.OptionManager.Instance.PathItemList[filterPathIdx].Value = this.txtDefaultFilterPath.Text;

				// 압축기본경로
				string compressDefaultKey = ResourceManager.GetString("Tool.Display.RuleOption.CompressDefaultKey");
				var compressPathIdx = Core.OptionManager.Instance.PathItemList.IndexOf(
					Core.OptionManager.Instance.PathItemList
					.Where(x => x.Key == compressDefaultKey)
					.First());

				Core.OptionManager.Instance.PathItemList[compressPathIdx].Value = this.txtCompressedPath.Text;
								

				// Both option managers are serialized before the form closes and the singleton is
				// cleared.
				Core.OptionManager.Instance.Serialize();
				OptionManager.Instance.Serialize();
				this.Close();
				m_Instance = null;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 옵션 경로들 유효성 검사.
		/// </summary>
		/// <returns></returns>
		private bool VaildationCheckPath()
		{
			bool check = true;

			// The three checks run independently, without early return, so each box that is empty
			// or fails PathFormatCheck gets its own tooltip in one pass. Any failing box makes the
			// result false.
			if (String.IsNullOrEmpty(this.txtLogPath.Text) || !PathFormatCheck(this.txtLogPath.Text))
			{
				//Messages 로그파일경로가 잘못 입력되었습니다.					
				Common.MessageHelper.Instance.ToolTipMessage(this.txtLogPath, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.CommonOption.LogPathWrong"), 3000, new Point(0, -40));
				check = false;
			}

			if (String.IsNullOrEmpty(this.txtCompressedPath.Text) || !PathFormatCheck(this.txtCompressedPath.Text))
			{
				//Messages 압축기본경로가 잘못 입력되었습니다.
				Common.MessageHelper.Instance.ToolTipMessage(this.txtCompressedPath, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.CommonOption.CompresspathWrong"), 3000, new Point(0, -40));
				check = false;
			}

			if (String.IsNullOrEmpty(this.txtDefaultFilterPath.Text) || !PathFormatCheck(this.txtDefaultFilterPath.Text))
			{
				//Messages 필터기본경로가 잘못 입력되었습니다.
				Common.MessageHelper.Instance.ToolTipMessage(this.txtDefaultFilterPath, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.CommonOption.FilterPathWrong"), 3000, new Point(0, -40));
				check = false;
			}
						
			return check;
		}

		/// <summary>
		/// 경로 포맷 검사.
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private bool PathFormatCheck(string str)
		{
			return true;
		}
		#endregion

		/// <summary>
		/// Lets code elsewhere in the assembly clear the singleton, so the next Instance access
		/// builds a new form.
		/// </summary>
		internal void SetNull()
		{
			m_Instance = null;			
		}
	}
}
