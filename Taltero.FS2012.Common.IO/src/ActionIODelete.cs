/*
 * Deletes the source file, or a source folder with all of its contents, while reporting progress
 * through the owning IWorkIO. Files are removed one at a time through SubFunctionIOFileDelete. The
 * emptied folder tree is then removed and the owner's folder count is reduced. Only the folder
 * case writes a log entry.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common.IO
{
	public class ActionIODelete : AAction, IActionIO, IIO
	{
		[XmlIgnore]
		public override string Name
		{
			get
			{
				return ResourceManager.GetString("Tool.Display.Rule.Delete");
			}
		}

		[XmlIgnore]
		public override EnumFunctionTarget Target
		{
			get
			{
                return EnumFunctionTarget.출력폴더;
			}
		}

		[XmlIgnore]
		public string DestPath { get; set; }

		[XmlIgnore]
		public string SourcePath { get; set; }

		public ActionIODelete()
		{
			IsSyncAction = true;
			ArgumentItemArray = base.ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIODeleteDescription"));
		}
		public ActionIODelete(string dest)
		{
			DestPath = dest;
		}

		public override void FunctionStart()
		{
			IWorkIO owner = OwnerWork as IWorkIO;
            // Progress restarts at zero on each run, and CurrentSourcePath tracks the item
            // currently being deleted.
            owner.CurrentProgress = 0;
            owner.CurrentSourcePath = SourcePath;
			if (File.Exists(SourcePath))
			{
				SubFunctionIOFileDelete subFunc = new SubFunctionIOFileDelete(SourcePath, this);
				subFunc.SubFunctionStart();
			}
			else if (Directory.Exists(SourcePath))
			{
                foreach (var item in Directory.GetFiles(SourcePath, "*.*", System.IO.SearchOption.AllDirectories))
                {
                    owner.CurrentSourcePath = item;
                    SubFunctionIOFileDelete tmpDelete = new SubFunctionIOFileDelete(item, this);
                    tmpDelete.SubFunctionStart();
                }

                // Folders are counted before the tree is removed, because they are gone
                // afterwards. For example, two subfolders plus one nested folder give 3 from
                // GetDirectories, plus 1 for SourcePath itself, so 4 is subtracted.
                owner.SourceTotalFolderCount -= Directory.GetDirectories(SourcePath, "*", SearchOption.AllDirectories).Count() + 1;
				
				// The recursive delete removes the now-empty subfolders and anything the per-file
				// pass left behind.
				Directory.Delete(SourcePath, true);
			
							string enableMessage = string.Format(
			ResourceManager.GetString("Tool.Display.Rule.RuleName") + ":\t{0}\n" +
			ResourceManager.GetString("Tool.Display.LogViewer.ActionName") + ":\t{1}\n" +
			ResourceManager.GetString("Tool.Display.Work.SourcePath") + ":\t{2}\n" +
			"{3}\n",
				OwnerRule.RuleName, Name, SourcePath, "----------------------------------------------------------------------------------------------------");

						(OwnerWork as WorkIO).innerMessageData["LOG"].AppendContent(enableMessage);
			}
		}
	}

}
