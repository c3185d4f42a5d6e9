/*
 * Renames an item by replacing text in its path relative to the owner's destination root, then
 * moves it through SubFunctionIOFileRename. Args supplies a true/false option plus two custom
 * texts, read from the first and last entries under the same key, which serve as the search text
 * and the replacement text. When the option evaluates to false, matching ignores case through
 * ULReplace; otherwise string.Replace matches case exactly.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml.Serialization;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class ActionIORename : AAction, IActionIO, IIO
    {


        [XmlIgnore]
        public override string Name
        {
            get
            {
                return ResourceManager.GetString("Tool.Display.Rule.Rename");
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

        public ActionIORename()
        {
            ActionSyncType = EnumActionSyncType.Create;

            this.ArgumentItemArray = base.ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIORenameDescription"));

            // The last custom-text argument, which holds the replacement text, is flagged isEmpty;
            // IndexOf relies on such an argument being present in the setting list.
            var tmpArgument = ArgumentItemArray.LastOrDefault(x => x.GetType() == typeof(ArgumentCommonCustomTextValue));
            int tmpIndex = ArgumentItemArray.IndexOf(tmpArgument);
            (ArgumentItemArray[tmpIndex] as ArgumentCommonCustomTextValue).isEmpty = true;

        }


        public ActionIORename(string dest)
            : this()
        {
            DestPath = dest;
        }

		public override void FunctionStart()
		{
			IWorkIO owner = OwnerWork as IWorkIO;

            string valCheckBox, valText1, valText2;
            bool hasLetter;
            string optionPath;
            SubFunctionIOFileRename subFunc;            

            //대소문자구분
            valCheckBox = Args.Where(x => x.Key == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault().Value.ToString();
            
			//커스텀 텍스트
			valText1 = Args.Where(x => x.Key == typeof(ArgumentCommonCustomTextValue).Name).FirstOrDefault().Value.ToString();

            //커스텀 텍스트2
            valText2 = Args.Where(x => x.Key == typeof(ArgumentCommonCustomTextValue).Name).LastOrDefault().Value.ToString();
            
			hasLetter = (bool)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault().ReturnValue(valCheckBox, null);
			
			// DestPath must start with the owner's DestPath, and only the part after that root is
			// rewritten. For example, root D:\out and DestPath D:\out\Report.txt give \Report.txt,
			// and replacing report with Memo while ignoring case gives \Memo.txt.
			optionPath = DestPath.Substring(owner.DestPath.Length);
			


			// Folder names in the relative part are rewritten too, not only the file name.
			if (!hasLetter)
			{
				optionPath = new ArgumentActionIORenameList().ULReplace(optionPath, valText1, valText2);
			}
			else
			{
				optionPath = optionPath.Replace(valText1, valText2);
			}

            // The leading backslash is removed because Path.Combine would otherwise treat the
            // rooted relative part as a full path and drop owner.DestPath.
            if (!string.IsNullOrEmpty(optionPath) && optionPath[0] == '\\')
            {
                optionPath = optionPath.Substring(1);
            }

			DestPath = Path.Combine(owner.DestPath, optionPath);

            subFunc = new SubFunctionIOFileRename(SourcePath, DestPath, this);
            subFunc.SubFunctionStart();
		}
    }
}
