/*
 * Extracts a .fnz archive into its own folder on a background thread, while a second thread polls
 * a shared DecompressDisplayInfo counter and shows progress in the title label. Decompress starts
 * both threads and returns at once. When extraction returns, the worker thread aborts the poller
 * and closes the form on the UI thread.
 */
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
namespace Taltero.SPS2012.Tool.UI.Forms
{
	/// <summary>
	/// Borderless progress window; minimize and exit buttons are hidden, so it closes itself only
	/// when extraction finishes.
	/// </summary>
	public class DecompressForm : FSForm
	{
		private System.ComponentModel.IContainer components = null;
		private Taltero.SPS2012.Tool.UI.Controls.FSLabel fsLabel1;
		public Taltero.SPS2012.Tool.UI.Controls.FSLabel fsLabel2;
		public DecompressDisplayInfo INFO
		{
			get;
			set;
		}
		public Thread DisplayThread
		{
			get;
			set;
		}
		public Thread MainThread
		{
			get;
			set;
		}
		public DecompressForm()
		{
			this.InitializeComponent();
			this.fsbtnMin.Visible = false;
			this.fsbtnExit.Visible = false;
			this.lblTitleLogoText.Text = string.Empty;
		}
		public void Decompress(string path)
		{
			try
			{
				if (System.IO.File.Exists(path))
				{
					System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
					// The archive is opened before the extension test, so a file at the path that
					// is not a zip archive throws here and reaches the error dialog below,
					// whatever its extension.
					ICSharpCode.SharpZipLib.Zip.ZipFile zipFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(path);
					// Captured once as text and used as the fixed denominator of the progress
					// display.
					string tail = zipFile.Size.ToString();
					string extension = fileInfo.Extension;
					// Only the exact lowercase ".fnz" extension is extracted; other files, or a
					// missing path, do nothing and show no error.
					if (".fnz" == extension)
					{
						// A counter set by the caller beforehand is kept and shared.
						if (this.INFO == null)
						{
							this.INFO = new Taltero.FS2012.Common.Util.DecompressDisplayInfo();
						}
						// Polls INFO.Count every 10 ms and writes "count/total" into the title
						// label, for example "37/120".
						ThreadStart threadStart = delegate
						{
							// The loop never exits on its own; the empty catch absorbs the abort
							// and any failed Invoke, so the thread ends quietly.
							try
							{
								while (true)
								{
									this.Invoke((MethodInvoker)delegate
									{
										this.lblFSFormTopText.Text = string.Format("{0}/{1}", this.INFO.Count.ToString(), tail);
									});
									Thread.Sleep(10);
								}
							}
							catch
							{
							}
						};
						this.DisplayThread = new Thread(threadStart);
						ParameterizedThreadStart start = delegate(object obj)
						{
							try
							{
								// Extraction writes into the directory that holds the archive.
								CompressUtil.SaveAsDecompressedDirectory(fileInfo.FullName, fileInfo.DirectoryName, obj as DecompressDisplayInfo);
							}
							catch (System.Exception ex)
							{
								// Extraction errors are only published, not shown, and the form
								// still closes.
								Taltero.SPS2012.Tool.UI.Core.ExceptionManager.Publish(ex);
							}
							// The display thread is aborted after extraction returns, so the count
							// stops before the form closes.
							this.DisplayThread.Abort();
							this.Invoke((MethodInvoker)delegate
							{
								base.Close();
							});
						};
						this.MainThread = new Thread(start);
						this.DisplayThread.Start();
						// INFO is passed as the thread argument, so extraction and display share
						// the same counter object.
						this.MainThread.Start(this.INFO);
					}
				}
			}
			catch (System.Exception ex)
			{
				Taltero.SPS2012.Tool.UI.Common.MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, System.Reflection.MethodBase.GetCurrentMethod());
				Taltero.SPS2012.Tool.UI.Core.ExceptionManager.Publish(ex);
			}
		}
		/// <summary>
		/// Releases the components created in InitializeComponent before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Taltero.SPS2012.Tool.UI.Forms.DecompressForm));
			this.fsLabel1 = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.fsLabel2 = new Taltero.SPS2012.Tool.UI.Controls.FSLabel(this.components);
			this.fsPanelMain.SuspendLayout();
			this.fsSplitorMain.Panel2.SuspendLayout();
			this.fsSplitorMain.SuspendLayout();
			this.fsPanelSub.SuspendLayout();
			base.SuspendLayout();
			this.fsPanelMain.Size = new System.Drawing.Size(237, 121);
			this.fsSplitorMain.Size = new System.Drawing.Size(235, 119);
			this.fsPanelSub.Controls.Add(this.fsLabel2);
			this.fsPanelSub.Controls.Add(this.fsLabel1);
			this.fsPanelSub.Size = new System.Drawing.Size(225, 83);
			this.fsLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.fsLabel1.ForeColor = System.Drawing.Color.White;
			this.fsLabel1.Location = new System.Drawing.Point(0, 53);
			this.fsLabel1.Name = "fsLabel1";
			this.fsLabel1.Size = new System.Drawing.Size(225, 30);
			this.fsLabel1.TabIndex = 0;
			this.fsLabel1.Text = "Decompressing...";
			this.fsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.fsLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fsLabel2.ForeColor = System.Drawing.Color.White;
			this.fsLabel2.Location = new System.Drawing.Point(0, 0);
			this.fsLabel2.Name = "fsLabel2";
			this.fsLabel2.Size = new System.Drawing.Size(225, 53);
			this.fsLabel2.TabIndex = 1;
			this.fsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(237, 121);
			base.Icon = ((System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon"));
			base.Name = "DecompressForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FX-Sync";
			base.TopMost = true;
			this.fsPanelMain.ResumeLayout(false);
			this.fsSplitorMain.Panel2.ResumeLayout(false);
			this.fsSplitorMain.ResumeLayout(false);
			this.fsPanelSub.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
