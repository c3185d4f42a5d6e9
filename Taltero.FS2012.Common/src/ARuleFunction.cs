/*
 * Keeps a rule function's arguments in one string pair. Key.Key holds the display name, the start
 * character, the delimited argument values and the end character. Key.Value holds the class names
 * of the input arguments, joined with '|'. A derived constructor first builds ArgumentItemArray
 * from a resource description with ArgumentListSetting. MakeKey then writes the control values
 * into Key, MakeControlValue pushes Key back into the controls, and Args parses Key into (class
 * name, value) pairs that ArgCheck and the ConditionFunction overrides read. ArgumentItemArray
 * must be filled before MakeKey, MakeControlValue or ArgCheck run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace Taltero.FS2012.Common
{
    /// <summary>
    /// 룰에 쓰이는 함수, 조건 등을 클래스화 시키는 추상클래스
    /// </summary>
    [Serializable]
    public abstract class ARuleFunction : IRuleFunction
    {
        #region IRuleFunction 멤버

        /// <summary>
        /// 조건 명칭을 반환한다.
        /// UI 상에 표시되며 로컬라이징된 문구들 중 하나를 반환하여야 한다.
        /// </summary>
        [XmlIgnore]
        public abstract string Name
        {
            get;
        }

        /// <summary>
        /// 해당 조건의 대상을 반환한다.
        /// </summary>
        [XmlIgnore]
        public abstract EnumFunctionTarget Target { get; }

        /// <summary>
        /// 함수의 Key 정보
        /// </summary>
        public FKeyValuePair<string, string> Key
        {
            // The only property here without XmlIgnore, so under XML serialization it alone
            // carries the argument values; the controls are rebuilt from it by MakeControlValue.
            get;
            set;
        }
        /// <summary>
        /// 아규먼트 아이템 리스트
        /// </summary>
        [XmlIgnore]
        public List<AArgument> ArgumentItemArray
        {
            // Holds description items and input items in display order; only items with
            // isInputValue take part in Key, Args and ArgCheck.
            get;
            set;
        }

        /// <summary>
        /// 현재 Action이 속한 Work
        /// </summary>
        [XmlIgnore]
        public IWork OwnerWork
        {
            // ConditionDynamicProgressState reads CurrentProgress or TotalProgress from this, so
            // it must be set before that condition runs.
            get;
            set;
        }

        /// <summary>
        /// 함수의 인자 리스트
        /// </summary>
        [XmlIgnore]
        public List<FKeyValuePair<string, string>> Args
        {
            // Builds a new list on every read, so edits to the returned list are not kept.
            get
            {
                if (Key.Key != null)
                {
                    List<FKeyValuePair<string, string>> ReturnValue = new List<FKeyValuePair<string, string>>();
                    // Takes the text after the last start character and removes every double
                    // quote; Convert.ToChar throws unless the resource string is exactly one
                    // character.
                    string ParamString = Key.Key.Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"))).LastOrDefault().Replace("\"", "");
                    // Drops the final character, which is the end character appended by MakeKey,
                    // before splitting on commas.
                    string[] ParamsArray = ParamString.Substring(0, ParamString.Length - 1).Split(','); ;
                    int paramPosition = 0;
                    foreach (string valuekey in ParamsArray)
                    {
                        int position = paramPosition++;
                        try
                        {
                            string key = valuekey;
                            // Each parameter takes the type name at its own position.
                            string value = Key.Value.Split('|')[position];
                    
                            // Pairs are stored as (class name, value text), so callers filter on
                            // Key and read Value; a parameter with no matching class name throws
                            // inside the try and is skipped.
                            ReturnValue.Add(new FKeyValuePair<string, string>(value, key));
                        }
                        catch
                        {
                        }
                    }
                    
                    // For Key.Key N<start>"x",5<end> and Key.Value TypeA|TypeB, this returns
                    // (TypeA, x) and (TypeB, 5).
                    return ReturnValue;
                }
                else
                    return null;
            }
        }


        /// <summary>
        /// 현재 함수가 속한 룰
        /// </summary>
        [XmlIgnore]
        public IRule OwnerRule
        {
            set;
            get;
        }

        /// <summary>
        /// 인자값 유효성 체크
        /// </summary>
        /// <returns></returns>
        public bool ArgCheck()
        {
            //*****인수가 없을 경우 OK처리
            if (Args.Count == 0)
                return true;

            // A function with no inputs has Key.Key N<start><end> and an empty Key.Value, which
            // parse to the single pair ("", ""), so this counts as valid.
            if (Args.Count == 1)
            {
                FKeyValuePair<string, string> Param = Args[0];
                if (string.IsNullOrEmpty(Param.Key))
                    return true;
            }

            //인자 체크
            System.Type ArgType;
            Dictionary<string, int> typeOccurrence = new Dictionary<string, int>();

            // Fails when the stored value count differs from the number of input controls, for
            // example after the description gained or lost an argument.
            if (Args.Count != ArgumentItemArray.Where(x => x.isInputValue).Count())
                return false;

            foreach (AArgument ArgItem in ArgumentItemArray)
            {
                ArgType = ArgItem.GetControl().GetType();

                if (ArgItem.isInputValue)
                {
                    // Looked up by class name; arguments of the same type take successive matches
                    // in order.
                    string typeName = ArgItem.GetType().Name;
                    int occurrence;
                    typeOccurrence.TryGetValue(typeName, out occurrence);
                    typeOccurrence[typeName] = occurrence + 1;
                    // With two inputs of the same class, the first takes the first matching pair
                    // (Skip(0)) and the second takes the next one (Skip(1)), matching the order
                    // MakeKey wrote them in.
                    string ArgCmp = Args.Where(x => x.Key == typeName).Skip(occurrence).FirstOrDefault().Value;
                    
                    //콤보인 경우
                    if (ArgType == typeof(ComboBox))
                    {
                        //옵션콤보인 경우
                        if (ArgItem.isOptionItem)
                        {
                            // Option combos are checked against DisplayValue, while ordinary
                            // combos below are checked against the stored Value.
                            if (ArgItem.Where(x => x.DisplayValue == ArgCmp).Count() != 0)
                                continue;
                            else
                                return false;
                        }
                        else//일반콤보인 경우
                        {
                            if (ArgItem.Where(x => x.Value as string == ArgCmp).Count() != 0)
                                continue;
                            else
                                return false;
                        }
                    }

                    //숫자인 경우
                    uint numberRet;
                    if (ArgType == typeof(NumericUpDown))
                    {
                        // Accepts only unsigned integers, so "-1" or "1.5" fails the check.
                        if (uint.TryParse(ArgCmp, out numberRet))
                            continue;
                        else
                            return false;
                    }

                    //텍스트인 경우
                    if ((ArgType == typeof(MaskedTextBox)) || (ArgType == typeof(TextBox)) || (ArgType == typeof(DateTimePicker)))
                    {
                        // Text may not contain any delimiter used to build Key.Key; one such
                        // character would shift or split the parameters when Args or
                        // MakeControlValue parses them again.
                        if (ArgCmp.Contains(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar")) ||
                            ArgCmp.Contains(ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar")) ||
                            ArgCmp.Contains(ResourceManager.GetString("Tool.Display.Rule.GroupStartChar")) ||
                            ArgCmp.Contains(',') ||
                            ArgCmp.Contains(ResourceManager.GetString("Tool.Display.Rule.GroupEndChar")))
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 각 아규먼트 아이템에 Key 정보를 셋팅한다.
        /// </summary>
        /// <param name="FunctionStartChar"></param>
        /// <param name="FunctionEndChar"></param>
        /// <param name="ArgSplitor"></param>
        public void MakeControlValue(char FunctionStartChar, char FunctionEndChar, char ArgSplitor)
        {
            if (!string.IsNullOrEmpty(Key.Key))
            {
                // Takes the segment between the last start character and the next end character,
                // so the name part before it is ignored.
                string paramString = Key.Key.Split(FunctionStartChar).LastOrDefault().Split(FunctionEndChar).FirstOrDefault();
                string[] paramsArray = paramString.Split(ArgSplitor);
                int itemIndex = 0;
                int paramIndex = 0;
                int sortArg = 0;
                // Iterates over a copy because setting an element through the list's indexer
                // during a foreach over the same list invalidates its enumerator.
                foreach (AArgument item in ArgumentItemArray.ToList())
                {
                    if (item.isInputValue)
                    {
                        string key = Key.Value.Split('|').Where(x => x == item.GetType().Name).FirstOrDefault();

                        // Searches from just past the previous match, so for Key.Value A|B|A the
                        // first A maps to index 0, B to 1, and the second A to 2.
                        int index = Key.Value.Split('|').ToList().IndexOf(key, sortArg);
                        sortArg = index + 1;
                        // Quotes are stripped here as in Args, so a value keeps no double quotes
                        // once it is back in its control.
                        item.SetControlValue(paramsArray[index].Replace("\"", ""));
                        paramIndex++;
                        ArgumentItemArray[itemIndex] = item;
                    }
                    itemIndex++;
                }
            }
        }

        /// <summary>
        /// 컨트롤의 정보를 통해 Key정보를 생성한다.
        /// </summary>
        /// <returns></returns>
        public FKeyValuePair<string, string> MakeKey(char FunctionStartChar, char FunctionEndChar, char ArgSplitor)
        {
            // With '(', ')' and ',' passed in, name N and inputs "x" and "5" give ("N(x,5)",
            // "TypeA|TypeB"); with no inputs the result is ("N()", "").
            string returnString = Name + FunctionStartChar;
            string valueString = string.Empty;

            foreach (AArgument item in ArgumentItemArray)
            {
                if (item.isInputValue)
                {
                    returnString += item.GetControlValue() + ArgSplitor;
                    valueString += item.GetType().Name + "|";
                }
            }

            returnString += FunctionEndChar;
            // Removes the separator left after the last value, turning N(x,5,) into N(x,5).
            returnString = returnString.Replace(ArgSplitor + FunctionEndChar.ToString(), FunctionEndChar.ToString());
            if (!string.IsNullOrEmpty(valueString))
                valueString = valueString.Substring(0, valueString.Length - 1).ToString();
            return new FKeyValuePair<string, string>(returnString, valueString);
        }

        /// <summary>
        /// ResourceKey 에 매칭된 아규먼트 리스트를 생성한다.
        /// </summary>
        /// <param name="resourceKey"></param>
        public List<AArgument> ArgumentListSetting(string resourceKey)
        {
            List<AArgument> listResult = new List<AArgument>();
            StringBuilder dynamicString = new StringBuilder();
            bool isIgnoreCondition = false;
            // When the description contains "yyyy", every numeric condition option built below
            // gets OnIgnore set.
            if (resourceKey.Contains("yyyy"))
                isIgnoreCondition = true;

            foreach (char key in resourceKey)
            {
                switch (key)
                {
                    // Flushes any plain text collected so far as a description item and starts
                    // collecting the bracketed token.
                    case '[':
                        if (dynamicString.Length > 0)
                        {
                            listResult.Add(new ArgumentCommonDescription(dynamicString.ToString()));
                            dynamicString.Remove(0, dynamicString.Length);
                        }
                        dynamicString.Append(key);
                        break;
                    case ']':
                        string Param = dynamicString.Replace("[", "").ToString();
                        string CumstomName = Param;
                        AArgument Value = null;
                        // A token is a name optionally followed by ':' and comma-separated data,
                        // as in [K:a,b]; only the name selects the type.
                        Param = Param.Split(':').FirstOrDefault();
                        // Matches the name case-insensitively against the registered keys.
                        System.Type t = AArgument.ArgumentKeyList.Where(x => x.Key.ToLower() == Param.ToLower()).FirstOrDefault().Value;

                        Value = Activator.CreateInstance(t) as AArgument;
                        if (CumstomName.Contains(':'))
                        {
                            // Everything after the last colon becomes DataArgs, so [K:a,b] yields
                            // DataArgs {"a","b"}, which ArgumentCommonTrueFalse, for example, uses
                            // as its two display texts.
                            object[] DataArgs = CumstomName.Split(':').LastOrDefault().Split(',');
                            Value.DataArgs = DataArgs;
                        }


                        if ((isIgnoreCondition) && (Value as  ArgumentConditionCommonNumConditionOption != null))
                        {
                            (Value as ArgumentConditionCommonNumConditionOption).OnIgnore = true;

                        }

                        // Runs after DataArgs and OnIgnore are set, because ArgumentSetting reads
                        // them while adding the selectable items.
                        Value.ArgumentSetting();
                        listResult.Add(Value);
                        dynamicString.Remove(0, dynamicString.Length);
                        break;
                    default:
                        dynamicString.Append(key);
                        break;
                }
            }

            // Text after the last closing bracket becomes a final description item; for "A [K] B"
            // the result is description "A ", the K argument, then description " B".
            if (dynamicString.Length > 0)
            {
                listResult.Add(new ArgumentCommonDescription(dynamicString.ToString()));
                dynamicString.Remove(0, dynamicString.Length);
            }

            return listResult;
        }

        /// <summary>
        /// 열거형을 표시되는 문자열로 변환.
        /// </summary>
        /// <param name="enumFunctionTarget"></param>
        /// <returns></returns>
        public static string TargetToString(EnumFunctionTarget enumFunctionTarget)
        {
            // Maps each target to its localized label; a value not listed returns null.
            switch (enumFunctionTarget)
            {
                case EnumFunctionTarget.OnlyFile:
                    return ResourceManager.GetString("Tool.Display.Common.File");
                case EnumFunctionTarget.OnlyDirectory:
                    return ResourceManager.GetString("Tool.Display.Common.Folder");
                case EnumFunctionTarget.FileWithDirectory:
                    return ResourceManager.GetString("Tool.Display.Common.FileAndDirectory");
                case EnumFunctionTarget.InnerCommon:
                    return ResourceManager.GetString("Tool.Display.Common.InnerCommon");
                case EnumFunctionTarget.DynamicScript:
                    return ResourceManager.GetString("Tool.Display.Rule.DynamicScript");
                case EnumFunctionTarget.All:
                    return ResourceManager.GetString("Tool.Display.Common.Common");
                default:
                    return null;
            }
            
        }
        #endregion
    }
}
