using System;
using System.Drawing;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.SPS2012.Tool.UI.Common;

namespace Taltero.SPS2012.Tool.UI.Forms
{
	/// <summary>
	/// 스크립트 편집 폼: a large editor for one dynamic script of the rule options. OK saves the
	/// text into FScript once it compiles.
	/// </summary>
	public partial class DynamicScriptEditForm : FSForm
	{
		#region - Instance -
		public static DynamicScriptEditForm Instance
		{
			get
			{
				lock (syncRoot)
				{
					if (m_Instance == null)
					{
						m_Instance = new DynamicScriptEditForm();
					}
					return m_Instance;
				}
			}
		}

		private static DynamicScriptEditForm m_Instance = null;
		private static object syncRoot = new object();
		#endregion

		/// <summary>
		/// The stored script being edited; its MethodName is the method the text compiles as.
		/// </summary>
		public Script FScript { get; set; }

		public DynamicScriptEditForm()
		{
			InitializeComponent();
			this.fsbtnMin.Visible = false;
			ResourceSetting();
		}

		public new void ResourceSetting()
		{
			btnOk.Text = ResourceManager.GetString("Tool.Display.Common.OK");
			btnCancel.Text = ResourceManager.GetString("Tool.Display.Common.ButtonCancel");
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				MessageHelper.Instance.RemoveToolTip();

				if (!FScript.Compile(Scriptor.EditText, FScript.MethodName))
				{
					MessageHelper.Instance.ToolTipMessage(this.Scriptor, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.ScriptSyntaxWrong"), 3000, new Point(0, -40));
					return;
				}

				FScript.SourceCode = Scriptor.EditText;

				// The owner's editor shows the saved text; set while this form is visible, it is
				// not taken there for an unsaved edit.
				RuleOptionForm owner = this.Owner as RuleOptionForm;
				if (owner != null)
				{
					owner.txtScriptValue.EditText = Scriptor.EditText;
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

		internal void SetNull()
		{
			m_Instance = null;
		}
	}
}
