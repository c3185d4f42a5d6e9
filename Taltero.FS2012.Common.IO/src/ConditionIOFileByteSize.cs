/*
 * Tests a file's byte length against a user-set number scaled by a chosen unit, using a chosen
 * numeric comparison. ConditionFunction reads the unit key, the number and the comparison key from
 * Args, and the unit argument converts the number. The actual length and the converted limit then
 * go to the comparison argument.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Taltero.FS2012.Common.IO
{
    [Serializable]
    public class ConditionIOFileByteSize : ACondition, IConditionIO
    {
        #region properties
        [System.Xml.Serialization.XmlIgnore]
        public override string Name
        {
            get
            {
                return AResourceManager.ULBSetting(ResourceManager.GetString("Tool.Display.Rule.FileByteSize")); // "파일 용량";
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

        public ConditionIOFileByteSize()
        {
            ArgumentItemArray = ArgumentListSetting(ResourceManager.GetString("Tool.Display.Rule.ConditionIOByteSizeDescription"));
        }
        #region IConditionIO 멤버

        public override bool ConditionFunction(object source)
        {
            // A missing file, or a source that is not a string, fails the condition before any
            // argument is read.
            if (!File.Exists(source as string))
                return false;

            var CurrentOption = Args.Where( x=> x.Key == typeof(ArgumentConditionIOByteSizeOption).Name).FirstOrDefault();

            string ByteOption = CurrentOption.Value.ToString(); 

            var CustomValue = Args.Where(x => x.Key == typeof(ArgumentCommonCustomNumValue).Name).FirstOrDefault();

            // The number text must parse as an unsigned 64-bit value; a negative or non-numeric
            // entry makes Convert throw.
            ulong outByteSize = Convert.ToUInt64(CustomValue.Value.ToString());
            
            var CurrentCondition = Args.Where(x => x.Key == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault();
            string NumOption = CurrentCondition.Value.ToString(); 

           
         

            long fileSize = 0;
             
            // Checked again because FileInfo.Length throws for a file that is gone; a file removed
            // in between is measured as 0.
            if (File.Exists(source as string))
                fileSize = new FileInfo(source as string).Length;

            object outValue = ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionIOByteSizeOption).Name).FirstOrDefault().ReturnValue(ByteOption, outByteSize);


            // The array order matters: actual size first, converted limit second.
            return (bool)ArgumentItemArray.Where(x => x.GetType().Name == typeof(ArgumentConditionCommonNumConditionOption).Name).FirstOrDefault().ReturnValue(NumOption, new object[] { fileSize, outValue });

        }
        #endregion



    }
}
