/*
 * Passes a file only when its lowercased extension satisfies every selected entry of the
 * extension-list argument. Each value in Args is treated as a display key and looked up in
 * ArgumentConditionIOCustomExtensionList for its stored value. That value goes with the extension
 * to the list argument's ReturnValue, and the first false result ends the check.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;


namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class ConditionIOFileExtension : ACondition, IConditionIO
    {
        #region properties
        [System.Xml.Serialization.XmlIgnore]
        public override string Name
        {
            get
            {
                return AResourceManager.ULBSetting( ResourceManager.GetString("Tool.Display.Rule.Extension"));// "확장명");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override EnumFunctionTarget Target
        {
            get
            {
                return EnumFunctionTarget.File;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string SourcePath
        {
            get;
            set;
        }
        #endregion

        public ConditionIOFileExtension()
        {
             ArgumentItemArray = ArgumentListSetting( ResourceManager.GetString( "Tool.Display.Rule.ConditionIOExtensionDescription") );
        }

        #region IConditionIO 멤버

        public override bool ConditionFunction(object source)
        {
            // FileInfo.Extension keeps the dot, so "Report.TXT" gives ".txt", and a name without
            // an extension gives an empty string.
            string Extension = new FileInfo(source as string).Extension.ToLower();

            // All Args values are used whatever their key, and empty Args lets every file pass.
            foreach (var displayKey in Args.Select(x => x.Value).ToList())
            {
                var argSourceList = this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionIOCustomExtensionList).Name).FirstOrDefault();
                var value = argSourceList.Where(x => x.DisplayValue == displayKey).FirstOrDefault().Value;


               if (!(bool)this.ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionIOCustomExtensionList).Name).FirstOrDefault().ReturnValue(displayKey, new object[] { Extension, value }))
                {
                    return false;
                }

            }

            return true;
        }


        #endregion



    }
}
