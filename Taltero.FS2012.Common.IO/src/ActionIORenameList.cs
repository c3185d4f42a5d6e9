/*
 * Renames a file's destination path within the owning work's destination root and hands the rename
 * to SubFunctionIOFileRename. FunctionStart reads the stored overwrite flag and rename option keys
 * from Args and resolves each through the matching argument object in ArgumentItemArray. It then
 * feeds the relative path and the flag to the rename option and joins the result back onto the
 * root. SourcePath and DestPath must be set before FunctionStart, and DestPath is replaced by the
 * renamed full path.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class ActionIORenameList : AAction, IActionIO
    {

        # region properties
        [System.Xml.Serialization.XmlIgnore]
        public override string Name
        {
            get
            {
                return  ResourceManager.GetString("Tool.Display.Rule.RenameList"); // "이름 변경(목록)";
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get
            {
                return EnumFunctionTarget.IO;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string DestPath {get; set;}

        [System.Xml.Serialization.XmlIgnore]
        public string SourcePath
        {
            get;
            set;
        }
        # endregion

        /// <summary>
        /// Marks the action as an IO sync type and builds its argument objects from the resource
        /// description. This makes ArgumentItemArray ready before FunctionStart looks up arguments
        /// by type name.
        /// </summary>
        public  ActionIORenameList():base()
        {
            ActionSyncType = EnumActionSyncType.IO;
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ActionIORenameListDescription")); // 지정한 이름 처리 기준을 반복 처리합니다 ;
          
        }
        
        public ActionIORenameList(string dest):this()
        {
            DestPath = dest;
        }


        public override void FunctionStart()
        {
            var Owner = OwnerWork as IWorkIO;
            var IsOverwrite =  Args.Where( x => x.Key == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault();
            var GetIsOverwrite = IsOverwrite.Value.ToString();
            var CurrentPathOption = Args.Where( x => x.Key == typeof(ArgumentActionIORenameList).Name).FirstOrDefault();
            var GetCurrentPathOption = CurrentPathOption.Value.ToString();


            bool _isOverwrite = (bool)(ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentCommonTrueFalse).Name).FirstOrDefault().ReturnValue(GetIsOverwrite, null));
            // DestPath must start with the owner's destination root; only the relative remainder
            // is renamed, with '\' between its names as on Windows, where a rename pair for '/'
            // never meets a separator.
            string _destPath = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentActionIORenameList).Name).FirstOrDefault().ReturnValue(GetCurrentPathOption, new object[] { DestPath.Substring(Owner.DestPath.Length).Replace(Path.DirectorySeparatorChar, '\\'), _isOverwrite }) as string;

            // A leading backslash would make the part rooted, and Path.Combine would then drop
            // Owner.DestPath, so "\a\b.txt" is cut to "a\b.txt" first.
            if  (!string.IsNullOrEmpty(_destPath) && _destPath[0] == '\\')
            {
                _destPath = _destPath.Substring(1);
            }
             
             DestPath =  Path.Combine(Owner.DestPath, _destPath.Replace('\\', Path.DirectorySeparatorChar));

              // The rename receives the unchanged SourcePath and the full renamed DestPath.
              SubFunctionIOFileRename subFunc =   new SubFunctionIOFileRename(SourcePath, DestPath, this);
              subFunc.SubFunctionStart();

            
           
        }

        
    }

}
