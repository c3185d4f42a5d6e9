/*
 * Builds a fixed set of default sync rules and the option lists those rules name by key. The rules
 * go into the shared RuleManager, and the lists into the shared OptionManager singletons. Each
 * rule pairs a condition expression string with condition objects whose Key text matches the terms
 * in that string, plus actions whose Key text names option entries by key. InitDefaultRule builds
 * five rules and InitDefaultRule2 builds those same five plus five more. Both seed any option list
 * that is empty, then serialise the options, call init, and finally call SetRuleFile and
 * ResourceSetting on RuleManager. DynamicTest sends the seeded mail script's message directly.
 */
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Core
{
    /// <summary>
    /// Builds the default rule list and seeds the option lists that those rules refer to by key.
    /// Both builders replace the whole rule list, but they only seed an option list when it is
    /// empty.
    /// </summary>
    public class DefaultSetting
    {
        /// <summary>
        /// Builds five default rules: rename, file copy, empty-folder copy, set-aside of oversized
        /// or long-path files, and a script run once syncing finishes.
        /// </summary>
        public static void InitDefaultRule()
        {
            // Rules are collected here in the order they are built, and the whole list is handed
            // to RuleManager in one assignment after the last rule. The final RuleList therefore
            // holds these five rules in this order and nothing else.
            List<ARule> ruleList = new List<ARule>();

            #region RuleCase1
            RuleIO ruleIO = new RuleIO();
            // EnumRuleDest.Soruce is the enum member exactly as it is spelled in that type, so it
            // must be written this way to compile. Every rule in this file except rule 5 uses it.
            ruleIO.DestType = EnumRuleDest.Soruce;
            // Every default rule is created with IsChecked set to true, so all of them start out
            // selected.
            ruleIO.IsChecked = true;
            // RuleName is only display text taken from resources. Nothing in the condition or
            // action keys depends on it, so changing a rule's name does not break any link between
            // rules and options.
            ruleIO.RuleName = ResourceManager.GetString("Tool.Display.Work.RenameRule");
            // RuleConditionList is given a fresh list here, while RuleActionList is only ever
            // added to and never assigned in this file. That means the code depends on RuleIO
            // already supplying a non-null action list when it is constructed.
            ruleIO.RuleConditionList = new List<ACondition>();
            // This string refers to each condition by the same text used as that condition's Key
            // below. If you edit one, keep the other identical, or the expression names a
            // condition that is not in RuleConditionList.
            ruleIO.ConditionLogicString =
                "(경로길이[type.bytelength,200,<=] &파일용량크기[type.gb,2,<=] &(대상선택[type.file] |대상선택[type.directory]) &이름비교[\".aspx\",type.notin])";
            // This is the display form of the same expression, with & written as AND, | as OR, and
            // a line break after each term. Keep it in step with ConditionLogicString.
            ruleIO.ConditionDisplayLogicString =
                "경로길이[type.bytelength,200,<=] AND\n파일용량크기[type.gb,2,<=] AND\n(대상선택[type.file] OR\n대상선택[type.directory]\n) AND\n이름비교[\".aspx\",type.notin]\n";

            // The key text follows the form name[arg1,arg2,...]. In [type.bytelength,200,<=], the
            // arguments are a length unit, the number 200 and a comparison. A path whose length in
            // bytes is 180 passes, and one of 201 bytes fails.
            ACondition condition = new ConditionIOPathLength();
            // The Key value is a pipe-separated list of argument types, one for each bracketed
            // argument in the key text and in the same order. Here three arguments (bytelength,
            // 200, <=) pair with three types.
            condition.Key = new FKeyValuePair<string, string>("경로길이[type.bytelength,200,<=]",
                "ArgumentConditionIOLengthOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO.RuleConditionList.Add(condition);
            // The size key reads as unit gb, value 2, comparison <=. With these limits, a 1.5 GB
            // file passes and a 3 GB file fails. Each rule builds its own condition objects, even
            // when the key text is identical, so no condition object is shared between rules.
            ACondition condition2 = new ConditionIOFileByteSize();
            condition2.Key = new FKeyValuePair<string, string>("파일용량크기[type.gb,2,<=]",
                "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO.RuleConditionList.Add(condition2);
            // ConditionIOTypeSelect is instantiated twice, once with type.file and once with
            // type.directory. The expression joins the two with OR, so an item of either kind
            // satisfies that part of rule 1.
            ACondition condition3 = new ConditionIOTypeSelect();
            condition3.Key = new FKeyValuePair<string, string>("대상선택[type.file]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO.RuleConditionList.Add(condition3);
            ACondition condition4 = new ConditionIOTypeSelect();
            condition4.Key = new FKeyValuePair<string, string>("대상선택[type.directory]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO.RuleConditionList.Add(condition4);
            // The name comparison takes a quoted text argument and an option, matching its two
            // value types. type.notin is the option word used here, while rule 8 in
            // InitDefaultRule2 uses type.in. As used here, an item whose name contains .aspx, such
            // as default.aspx, fails this term, so rule 1 does not rename it.
            ACondition condition5 = new ConditionIOPathTextCompare();
            condition5.Key = new FKeyValuePair<string, string>("이름비교[\".aspx\",type.notin]",
                "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");
            ruleIO.RuleConditionList.Add(condition5);

            // The rename list action takes two arguments, type.true and the rename list key. Its
            // value types, ArgumentCommonTrueFalse and ArgumentActionIORenameList, pair with those
            // arguments in the same order.
            AAction action = new ActionIORenameList();
            // SharePointValidation must match the rename list key seeded further down. Otherwise
            // this action points at a rename list that does not exist.
            action.Key = new FKeyValuePair<string, string>(
                "대상이름 변경 리스트[type.true,SharePointValidation]", "ArgumentCommonTrueFalse|ArgumentActionIORenameList");
            ruleIO.RuleActionList.Add(action);
            // Rule 1 is added first, so it comes before the copy rules in the list RuleManager
            // receives.
            ruleList.Add(ruleIO);
            #endregion

            #region RuleCase2
            // Rule 2 uses the same four thresholds as rule 1 except the directory option. It is
            // limited to files, so folders reach the target only through rule 3 or as the
            // containers of copied files.
            RuleIO ruleIO2 = new RuleIO();
            ruleIO2.DestType = EnumRuleDest.Soruce;
            ruleIO2.IsChecked = true;
            ruleIO2.RuleName = ResourceManager.GetString("Tool.Display.Work.FileCopyRule");
            ruleIO2.RuleConditionList = new List<ACondition>();
            // Rules 2 and 4 split the files between them. Rule 2 takes path length <= 200 and size
            // <= 2 GB, while rule 4 takes anything over either limit. If you change a threshold,
            // change it in both rules, or some files match neither rule or both.
            ruleIO2.ConditionLogicString =
                "(대상선택[type.file] &경로길이[type.bytelength,200,<=] &파일용량크기[type.gb,2,<=] &이름비교[\".aspx\",type.notin])";
            ruleIO2.ConditionDisplayLogicString =
                "대상선택[type.file] AND\n경로길이[type.bytelength,200,<=] AND\n파일용량크기[type.gb,2,<=] AND\n이름비교[\".aspx\",type.notin]\n";

            // The conditions are added in the order their terms appear in ConditionLogicString:
            // type, then length, then size, then name. Each object's Key must equal its term in
            // the expression character for character, including the escaped quotes around .aspx.
            ACondition condition21 = new ConditionIOTypeSelect();
            condition21.Key = new FKeyValuePair<string, string>("대상선택[type.file]",
                                                              "ArgumentCommonIOFileDirectoryOption");
            ruleIO2.RuleConditionList.Add(condition21);
            ACondition condition22 = new ConditionIOPathLength();
            condition22.Key = new FKeyValuePair<string, string>("경로길이[type.bytelength,200,<=]",
                "ArgumentConditionIOLengthOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO2.RuleConditionList.Add(condition22);
            ACondition condition23 = new ConditionIOFileByteSize();
            condition23.Key = new FKeyValuePair<string, string>("파일용량크기[type.gb,2,<=]",
                "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO2.RuleConditionList.Add(condition23);
            ACondition condition24 = new ConditionIOPathTextCompare();
            condition24.Key = new FKeyValuePair<string, string>("이름비교[\".aspx\",type.notin]",
                "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");
            ruleIO2.RuleConditionList.Add(condition24);

            // ActionIOCopy receives two arguments, type.all and type.true. They pair with
            // ArgumentCommonCustomEnumOption and ArgumentCommonTrueFalse in that order.
            AAction action2 = new ActionIOCopy();
            action2.Key = new FKeyValuePair<string, string>("원본데이터를 대상경로로 복사[type.all,type.true]",
                                                                "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse");
            ruleIO2.RuleActionList.Add(action2);
            ruleList.Add(ruleIO2);
            #endregion

            #region RuleCase3
            // Rule 3 handles folders only. Its path-length term is the same <= 200 limit as in
            // rules 1 and 2, so a folder with a longer path is not copied by this rule.
            RuleIO ruleIO3 = new RuleIO();
            ruleIO3.DestType = EnumRuleDest.Soruce;
            ruleIO3.IsChecked = true;
            ruleIO3.RuleName = ResourceManager.GetString("Tool.Display.Work.EmptyFolderCopyRule");
            ruleIO3.RuleConditionList = new List<ACondition>();
            // Size 0 with == limits this copy to empty folders. Folders with content get created
            // through the files copied by rule 2.
            ruleIO3.ConditionLogicString =
                "(대상선택[type.directory] &경로길이[type.bytelength,200,<=] &폴더용량크기[type.byte,0,==])";
            ruleIO3.ConditionDisplayLogicString =
                "대상선택[type.directory] AND\n경로길이[type.bytelength,200,<=] AND\n폴더용량크기[type.byte,0,==]\n";

            ACondition condition31 = new ConditionIOTypeSelect();
            condition31.Key = new FKeyValuePair<string, string>("대상선택[type.directory]",
                                                              "ArgumentCommonIOFileDirectoryOption");
            ruleIO3.RuleConditionList.Add(condition31);
            ACondition condition32 = new ConditionIOPathLength();
            condition32.Key = new FKeyValuePair<string, string>("경로길이[type.bytelength,200,<=]",
                "ArgumentConditionIOLengthOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO3.RuleConditionList.Add(condition32);
            // Folder size uses ConditionIODirectoryByteSize with unit type.byte, while file size
            // uses ConditionIOFileByteSize with unit type.gb. The key text for the folder size
            // term also begins with a different word from the file size term, so the two terms
            // stay distinct in the expression.
            ACondition condition33 = new ConditionIODirectoryByteSize();
            condition33.Key = new FKeyValuePair<string, string>("폴더용량크기[type.byte,0,==]",
                "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO3.RuleConditionList.Add(condition33);

            AAction action3 = new ActionIOCopy();
            // type.directory here, instead of type.all as in rule 2, limits the copy to the folder
            // itself.
            action3.Key = new FKeyValuePair<string, string>("원본데이터를 대상경로로 복사[type.directory,type.true]",
                                                                "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse");
            ruleIO3.RuleActionList.Add(action3);
            ruleList.Add(ruleIO3);
            #endregion

            #region RuleCase4
            // Rule 4 covers the files that rule 2 rejects for length or size, but it keeps the
            // same .aspx name term. A file named big.aspx over 2 GB therefore matches neither
            // rule.
            RuleIO ruleIO4 = new RuleIO();
            ruleIO4.DestType = EnumRuleDest.Soruce;
            ruleIO4.IsChecked = true;
            ruleIO4.RuleName = ResourceManager.GetString("Tool.Display.Work.FileFilterRule");
            ruleIO4.RuleConditionList = new List<ACondition>();
            // The OR inside the parentheses means exceeding either limit is enough to set a file
            // aside. For example, a 1 GB file with a 250-byte path matches here even though its
            // size is within range.
            ruleIO4.ConditionLogicString =
                "(대상선택[type.file] &(경로길이[type.bytelength,200,>] |파일용량크기[type.gb,2,>]) &이름비교[\".aspx\",type.notin])";
            ruleIO4.ConditionDisplayLogicString =
                "대상선택[type.file] AND\n(경로길이[type.bytelength,200,>] OR\n파일용량크기[type.gb,2,>]\n) AND\n이름비교[\".aspx\",type.notin]\n";

            // The comparisons here are > where rule 2 uses <=. At exactly 200 bytes or exactly 2
            // GB, a file still belongs to rule 2 and not to this rule.
            ACondition condition41 = new ConditionIOTypeSelect();
            condition41.Key = new FKeyValuePair<string, string>("대상선택[type.file]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO4.RuleConditionList.Add(condition41);
            ACondition condition42 = new ConditionIOPathLength();
            condition42.Key = new FKeyValuePair<string, string>("경로길이[type.bytelength,200,>]",
                "ArgumentConditionIOLengthOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO4.RuleConditionList.Add(condition42);
            ACondition condition43 = new ConditionIOFileByteSize();
            condition43.Key = new FKeyValuePair<string, string>("파일용량크기[type.gb,2,>]",
                "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO4.RuleConditionList.Add(condition43);
            ACondition condition44 = new ConditionIOPathTextCompare();
            condition44.Key = new FKeyValuePair<string, string>("이름비교[\".aspx\",type.notin]",
                "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");
            ruleIO4.RuleConditionList.Add(condition44);

            // ActionIOCopyAtCustomPath takes four arguments matching its four value types: the
            // enum option type.all, type.true, a path list key and the path option
            // type.withoutdir. The path list key is inserted by string concatenation, so the
            // resource value becomes part of the key text itself.
            AAction action4 = new ActionIOCopyAtCustomPath	();
            // The third argument is a path list key, read from the same resource string as
            // pathItem2.Key below. That way the action resolves to the filter folder seeded there.
            action4.Key = new FKeyValuePair<string, string>(
                "원본데이터를 선택된 경로로 복사[type.all,type.true," + ResourceManager.GetString("Tool.Display.RuleOption.FilterDefaultKey") + ",type.withoutdir]", "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse|ArgumentActionIOPathList|ArgumentActionIOPathOption");
            ruleIO4.RuleActionList.Add(action4);
            ruleList.Add(ruleIO4);
            #endregion

            #region RuleCase5
            // Rule 5 holds a single condition and two actions, and it does not use any of the
            // file-based conditions used in rules 1 to 4.
            RuleIO ruleIO5 = new RuleIO();
            // This is the only rule with Target as its destination, because it reacts to work
            // state rather than to source files.
            ruleIO5.DestType = EnumRuleDest.Target;
            ruleIO5.IsChecked = true;
            ruleIO5.RuleName = ResourceManager.GetString("Tool.Display.Work.DynamicScriptRule");
            ruleIO5.RuleConditionList = new List<ACondition>();
            ruleIO5.ConditionLogicString =
                "(작업상태[type.synced])";
            ruleIO5.ConditionDisplayLogicString = "작업상태[type.synced]\n";

            // ConditionDynamicWorkState takes a single option argument, type.synced, which pairs
            // with ArgumentConditionDynamicWorkStateOption.
            ACondition condition51 = new ConditionDynamicWorkState();
            condition51.Key = new FKeyValuePair<string, string>("작업상태[type.synced]", "ArgumentConditionDynamicWorkStateOption");
            ruleIO5.RuleConditionList.Add(condition51);

            AAction action5 = new ActionDynamicScript();
            // The script name comes from the same resource string as dynamicItem1.Key. The action
            // therefore runs the finish-message script seeded below.
            action5.Key = new FKeyValuePair<string, string>("다이나믹 스크립트[" + ResourceManager.GetString("Tool.Display.RuleOption.FinishMessage") + "]",
                                                                "ArgumentCommonDynamicScriptList");
            ruleIO5.RuleActionList.Add(action5);

            // The break point follows the script action, so the script runs before the break.
            AAction action6 = new ActionCommonBreakPoint();
            // The break point takes no arguments, so its key ends in empty brackets and its value
            // type string is empty. An empty argument list pairs with an empty type list.
            action6.Key = new FKeyValuePair<string, string>("브레이크[]"
                                                            , "");
            ruleIO5.RuleActionList.Add(action6);

            ruleList.Add(ruleIO5);
            #endregion

            // This replaces any existing rule list outright. Unlike the option lists below, it is
            // not checked for emptiness first.
            RuleManager.Instance.RuleList = ruleList;

            // The option lists are seeded only when they are empty, so entries a user has already
            // saved are kept on re-initialisation.
            if (OptionManager.Instance.PathItemList.Count == 0)
            {
                // The three path entries are the log, filter and compress folders, keyed by
                // resource strings. Here they are fixed absolute paths on drive C, while
                // InitDefaultRule2 places them under the application's startup folder. Rule 4
                // refers to the filter entry, and rules 6 to 8 of InitDefaultRule2 refer to the
                // compress entry.
                List<OptionPathItem> pathItemList = new List<OptionPathItem>();
                OptionPathItem pathItem1 = new OptionPathItem();
                pathItem1.Key = ResourceManager.GetString("Tool.Display.RuleOption.LogDefaultKey");
                // The backslash is escaped, so the stored path is C:, then one backslash, then
                // Logs. This code only records the path. It does not check whether the folder
                // exists.
                pathItem1.Value = "C:\\Logs";
                // A fresh item is built from Key and Value. pathItem1 only serves to assemble
                // those two values.
                pathItemList.Add(new OptionPathItem(pathItem1.Key, pathItem1.Value));
                OptionPathItem pathItem2 = new OptionPathItem();
                pathItem2.Key = ResourceManager.GetString("Tool.Display.RuleOption.FilterDefaultKey");
                pathItem2.Value = "C:\\Filters";
                pathItemList.Add(new OptionPathItem(pathItem2.Key, pathItem2.Value));
                OptionPathItem pathItem3 = new OptionPathItem();
                pathItem3.Key = ResourceManager.GetString("Tool.Display.RuleOption.CompressDefaultKey");
                pathItem3.Value = "C:\\Compress";
                pathItemList.Add(new OptionPathItem(pathItem3.Key, pathItem3.Value));
                OptionManager.Instance.PathItemList = pathItemList;
            }

            if (OptionManager.Instance.FileItemList.Count == 0)
            {
                // A file item pairs a key with a value that is itself a pair: a file name,
                // memo.txt, and a description taken from resources.
                List<OptionFileItem> fileItemList = new List<OptionFileItem>();
                OptionFileItem fileItem1 = new OptionFileItem();
                fileItem1.Key = ResourceManager.GetString("Tool.Display.RuleOption.FileMemo");
                fileItem1.Value = new FKeyValuePair<string, string>("memo.txt", ResourceManager.GetString("Tool.Display.RuleOption.FileMemoDescription"));
                fileItemList.Add(new OptionFileItem(fileItem1.Key, fileItem1.Value));
                OptionManager.Instance.FileItemList = fileItemList;
            }

            if (OptionManager.Instance.RenameItemList.Count == 0)
            {
                // The rename list holds exactly one entry, keyed SharePointValidation. That is the
                // key rule 1 uses in both builders.
                List<OptionRenameItem> renameItemList = new List<OptionRenameItem>();
                OptionRenameItem renameItem1 = new OptionRenameItem();
                // This literal key is what rename actions refer to in their key text. Keep both
                // the same.
                renameItem1.Key = "SharePointValidation";
                // The list holds twelve pairs, and all of them have the same replacement. Because
                // the underscore is never one of the characters being replaced, the order of the
                // pairs has no effect on the result.
                List<FKeyValuePair<string, string>> value = new List<FKeyValuePair<string, string>>();
                // Each pair maps a character to its replacement. Every listed character becomes an
                // underscore, so for example a#b%c becomes a_b_c.
                value.Add(new FKeyValuePair<string, string>("#", "_"));
                value.Add(new FKeyValuePair<string, string>("%", "_"));
                value.Add(new FKeyValuePair<string, string>("@", "_"));
                value.Add(new FKeyValuePair<string, string>("~", "_"));
                value.Add(new FKeyValuePair<string, string>("*", "_"));
                value.Add(new FKeyValuePair<string, string>("&", "_"));
                value.Add(new FKeyValuePair<string, string>("$", "_"));
                value.Add(new FKeyValuePair<string, string>("!", "_"));
                value.Add(new FKeyValuePair<string, string>("/", "_"));
                value.Add(new FKeyValuePair<string, string>("=", "_"));
                value.Add(new FKeyValuePair<string, string>("+", "_"));
                value.Add(new FKeyValuePair<string, string>("?", "_"));
                renameItem1.Value = value;
                renameItemList.Add(new OptionRenameItem(renameItem1.Key, renameItem1.Value));
                OptionManager.Instance.RenameItemList = renameItemList;
            }

            if (OptionManager.Instance.ExtensionItemList.Count == 0)
            {
                // Four extension groups are seeded: image, media and sound, which are keyed by
                // resource strings, and Office, which is keyed by a literal.
                List<OptionExtensionItem> extensionItemList = new List<OptionExtensionItem>();
                OptionExtensionItem extensionItem1 = new OptionExtensionItem();
                // The image extension key comes from a resource string. Rule 6 in InitDefaultRule2
                // uses the same string in its extension condition.
                extensionItem1.Key = ResourceManager.GetString("Tool.Display.RuleOption.ExtensionImage");
                // Each extension is stored with its leading dot. There are thirteen image
                // extensions, and .ai and .pdf are among them. In InitDefaultRule2, rule 6
                // compresses any file whose extension is in this group.
                List<string> value1 = new List<string>();
                value1.Add(".jpg");
                value1.Add(".jpeg");
                value1.Add(".gif");
                value1.Add(".png");
                value1.Add(".bmp");
                value1.Add(".ico");
                value1.Add(".tiff");
                value1.Add(".tif");
                value1.Add(".pcx");
                value1.Add(".psd");
                value1.Add(".ai");
                value1.Add(".pdf");
                value1.Add(".raw");
                extensionItem1.Value = value1;
                extensionItemList.Add(new OptionExtensionItem(extensionItem1.Key, extensionItem1.Value));
                OptionExtensionItem extensionItem2 = new OptionExtensionItem();
                extensionItem2.Key = ResourceManager.GetString("Tool.Display.RuleOption.ExtensionMedia");
                // The media group lists fourteen extensions.
                List<string> value2 = new List<string>();
                value2.Add(".avi");
                value2.Add(".mpg");
                value2.Add(".mpeg");
                value2.Add(".mpe");
                value2.Add(".wmv");
                value2.Add(".asf");
                value2.Add(".asx");
                value2.Add(".flv");
                value2.Add(".rm");
                value2.Add(".mov");
                value2.Add(".dat");
                value2.Add(".vob");
                value2.Add(".m2v");
                value2.Add(".mp4");
                extensionItem2.Value = value2;
                extensionItemList.Add(new OptionExtensionItem(extensionItem2.Key, extensionItem2.Value));
                OptionExtensionItem extensionItem3 = new OptionExtensionItem();
                extensionItem3.Key = ResourceManager.GetString("Tool.Display.RuleOption.ExtensionSound");
                // The sound group lists seven extensions.
                List<string> value3 = new List<string>();
                value3.Add(".wav");
                value3.Add(".mp3");
                value3.Add(".wma");
                value3.Add(".ogg");
                value3.Add(".au");
                // .rm also appears in the media list, so a .rm file belongs to both groups.
                value3.Add(".rm");
                value3.Add(".mid");
                extensionItem3.Value = value3;
                extensionItemList.Add(new OptionExtensionItem(extensionItem3.Key, extensionItem3.Value));
                OptionExtensionItem extensionItem4 = new OptionExtensionItem();
                // This literal key is what the extension condition Office refers to. Keep both the
                // same.
                extensionItem4.Key = "Office";
                // This Office list has five entries and does not include .doc. None of the five
                // rules built here refers to the Office group. Only rule 7 of InitDefaultRule2
                // does, and that builder seeds its own longer list.
                List<string> value4 = new List<string>();
                value4.Add(".xls");
                value4.Add(".xlsx");
                value4.Add(".ppt");
                value4.Add(".pptx");
                value4.Add(".docx");
                extensionItem4.Value = value4;
                extensionItemList.Add(new OptionExtensionItem(extensionItem4.Key, extensionItem4.Value));
                OptionManager.Instance.ExtensionItemList = extensionItemList;
            }

            if (OptionManager.Instance.DynamicScriptItemList.Count == 0)
            {
                // Two scripts are seeded. The first, FinishMessage, is named by rule 5's action.
                // The second, SendMail, is not named by any rule built in this file.
                List<OptionDynamicScriptItem> scriptItemList = new List<OptionDynamicScriptItem>();
                OptionDynamicScriptItem dynamicItem1 = new OptionDynamicScriptItem();
                dynamicItem1.Key = ResourceManager.GetString("Tool.Display.RuleOption.FinishMessage");
                // The script text is stored as source code. Names such as MessageBox, MailAddress
                // and Encoding rely on the namespaces listed in Include below.
                dynamicItem1.Value = new Script("MessageBox.Show(\"Finish\");\r\n");
                scriptItemList.Add(new OptionDynamicScriptItem(dynamicItem1.Key, dynamicItem1.Value));
                OptionDynamicScriptItem dynamicItem2 = new OptionDynamicScriptItem();
                dynamicItem2.Key = ResourceManager.GetString("Tool.Display.RuleOption.SendMail");
                // The SendMail script is stored as text here and is not run. Its body repeats
                // DynamicTest, with escaped quotes and \r\n line breaks. Its finally block
                // contains only a comment line.
                dynamicItem2.Value =
                    new Script("try\r\n{\r\nstring title = \"Tool Title\";\r\nstring body = \"Tool Body\";\r\nMailAddress to = new MailAddress(\"notify@mail.example\");\r\nMailAddress from = new MailAddress(\"notify@mail.example\");\r\nSmtpClient smtp = new SmtpClient();\r\nsmtp.Host = \"localhost\";\r\nsmtp.Port = 25;\r\nMailMessage message = new MailMessage();\r\nmessage.IsBodyHtml = true;\r\nmessage.Subject = title;\r\nmessage.Body = body;\r\nmessage.To.Add(to);\r\nmessage.From = from;\r\nmessage.BodyEncoding = Encoding.UTF8;\r\nmessage.SubjectEncoding = Encoding.UTF8;\r\nsmtp.Send(message);\r\nmessage.Dispose();\r\n}\r\ncatch (Exception ex)\r\n{\r\nMessageBox.Show(ex.Message);\r\n}\r\nfinally\r\n{\r\n//smtp.Dispose();\r\n}\r\n");
                scriptItemList.Add(new OptionDynamicScriptItem(dynamicItem2.Key, dynamicItem2.Value));
                OptionManager.Instance.DynamicScriptItemList = scriptItemList;
                // Include is set only when the script list is seeded, so an existing Include is
                // kept along with existing scripts.
                Taltero.FS2012.Common.OptionManager.Instance.Include = "using System.IO;\nusing System.Net.Mail;\nusing System.Reflection;\nusing System.Text;\nusing System.Windows.Forms;\nusing System;";
            }
            // Both option managers are written out before init, so init runs after the seeded
            // values have been saved.
            Taltero.FS2012.Common.OptionManager.Instance.Serialize();
            // This serialises the OptionManager that the unqualified name resolves to, which holds
            // the lists seeded above. The Include string, by contrast, is set on the fully
            // qualified Taltero.FS2012.Common.OptionManager and serialised on the line before.
            OptionManager.Instance.Serialize();
            // init runs only after both managers have been serialised, so whatever it reads or
            // sets up comes after the seeded lists and the Include string are in place.
            OptionManager.Instance.init();

            // This runs after RuleList has been assigned, so the new defaults are what get stored.
            RuleManager.Instance.SetRuleFile(null,null);
            // ResourceSetting is the final call. It comes after SetRuleFile, so it operates on the
            // rule list that has just been stored.
            RuleManager.Instance.ResourceSetting();
        }

        /// <summary>
        /// This builds the same first five rules as InitDefaultRule and adds five more: compressing
        /// images, office files and setup files, removing spaces from names, and deleting empty
        /// folders. It also seeds a longer Office extension list.
        /// </summary>
        public static void InitDefaultRule2()
        {
            // As in InitDefaultRule, every rule is collected here and assigned in one step, which
            // replaces the existing RuleList without checking it.
            List<ARule> ruleList = new List<ARule>();

            #region RuleCase1
            // Rules 1 to 5 are built with the same text as in InitDefaultRule. If you change a
            // key, threshold or expression in one builder, make the same change in the other, or
            // the two defaults will drift apart.
            RuleIO ruleIO = new RuleIO();
            ruleIO.DestType = EnumRuleDest.Soruce;
            ruleIO.IsChecked = true;
            ruleIO.RuleName = ResourceManager.GetString("Tool.Display.Work.RenameRule");
            ruleIO.RuleConditionList = new List<ACondition>();
            ruleIO.ConditionLogicString =
                "(경로길이[type.bytelength,200,<=] &파일용량크기[type.gb,2,<=] &(대상선택[type.file] |대상선택[type.directory]) &이름비교[\".aspx\",type.notin])";
            ruleIO.ConditionDisplayLogicString =
                "경로길이[type.bytelength,200,<=] AND\n파일용량크기[type.gb,2,<=] AND\n(대상선택[type.file] OR\n대상선택[type.directory]\n) AND\n이름비교[\".aspx\",type.notin]\n";

            ACondition condition = new ConditionIOPathLength();
            condition.Key = new FKeyValuePair<string, string>("경로길이[type.bytelength,200,<=]",
                "ArgumentConditionIOLengthOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO.RuleConditionList.Add(condition);
            ACondition condition2 = new ConditionIOFileByteSize();
            condition2.Key = new FKeyValuePair<string, string>("파일용량크기[type.gb,2,<=]",
                "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO.RuleConditionList.Add(condition2);
            ACondition condition3 = new ConditionIOTypeSelect();
            condition3.Key = new FKeyValuePair<string, string>("대상선택[type.file]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO.RuleConditionList.Add(condition3);
            ACondition condition4 = new ConditionIOTypeSelect();
            condition4.Key = new FKeyValuePair<string, string>("대상선택[type.directory]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO.RuleConditionList.Add(condition4);
            ACondition condition5 = new ConditionIOPathTextCompare();
            condition5.Key = new FKeyValuePair<string, string>("이름비교[\".aspx\",type.notin]",
                "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");
            ruleIO.RuleConditionList.Add(condition5);

            AAction action = new ActionIORenameList();
            action.Key = new FKeyValuePair<string, string>(
                "대상이름 변경 리스트[type.true,SharePointValidation]", "ArgumentCommonTrueFalse|ArgumentActionIORenameList");
            ruleIO.RuleActionList.Add(action);
            ruleList.Add(ruleIO);
            #endregion

            #region RuleCase2
            RuleIO ruleIO2 = new RuleIO();
            ruleIO2.DestType = EnumRuleDest.Soruce;
            ruleIO2.IsChecked = true;
            ruleIO2.RuleName = ResourceManager.GetString("Tool.Display.Work.FileCopyRule");
            ruleIO2.RuleConditionList = new List<ACondition>();
            ruleIO2.ConditionLogicString =
                "(대상선택[type.file] &경로길이[type.bytelength,200,<=] &파일용량크기[type.gb,2,<=] &이름비교[\".aspx\",type.notin])";
            ruleIO2.ConditionDisplayLogicString =
                "대상선택[type.file] AND\n경로길이[type.bytelength,200,<=] AND\n파일용량크기[type.gb,2,<=] AND\n이름비교[\".aspx\",type.notin]\n";

            ACondition condition21 = new ConditionIOTypeSelect();
            condition21.Key = new FKeyValuePair<string, string>("대상선택[type.file]",
                                                              "ArgumentCommonIOFileDirectoryOption");
            ruleIO2.RuleConditionList.Add(condition21);
            ACondition condition22 = new ConditionIOPathLength();
            condition22.Key = new FKeyValuePair<string, string>("경로길이[type.bytelength,200,<=]",
                "ArgumentConditionIOLengthOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO2.RuleConditionList.Add(condition22);
            ACondition condition23 = new ConditionIOFileByteSize();
            condition23.Key = new FKeyValuePair<string, string>("파일용량크기[type.gb,2,<=]",
                "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO2.RuleConditionList.Add(condition23);
            ACondition condition24 = new ConditionIOPathTextCompare();
            condition24.Key = new FKeyValuePair<string, string>("이름비교[\".aspx\",type.notin]",
                "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");
            ruleIO2.RuleConditionList.Add(condition24);

            AAction action2 = new ActionIOCopy();
            action2.Key = new FKeyValuePair<string, string>("원본데이터를 대상경로로 복사[type.all,type.true]",
                                                                "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse");
            ruleIO2.RuleActionList.Add(action2);
            ruleList.Add(ruleIO2);
            #endregion

            #region RuleCase3
            RuleIO ruleIO3 = new RuleIO();
            ruleIO3.DestType = EnumRuleDest.Soruce;
            ruleIO3.IsChecked = true;
            ruleIO3.RuleName = ResourceManager.GetString("Tool.Display.Work.EmptyFolderCopyRule");
            ruleIO3.RuleConditionList = new List<ACondition>();
            ruleIO3.ConditionLogicString =
                "(대상선택[type.directory] &경로길이[type.bytelength,200,<=] &폴더용량크기[type.byte,0,==])";
            ruleIO3.ConditionDisplayLogicString =
                "대상선택[type.directory] AND\n경로길이[type.bytelength,200,<=] AND\n폴더용량크기[type.byte,0,==]\n";

            ACondition condition31 = new ConditionIOTypeSelect();
            condition31.Key = new FKeyValuePair<string, string>("대상선택[type.directory]",
                                                              "ArgumentCommonIOFileDirectoryOption");
            ruleIO3.RuleConditionList.Add(condition31);
            ACondition condition32 = new ConditionIOPathLength();
            condition32.Key = new FKeyValuePair<string, string>("경로길이[type.bytelength,200,<=]",
                "ArgumentConditionIOLengthOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO3.RuleConditionList.Add(condition32);
            ACondition condition33 = new ConditionIODirectoryByteSize();
            condition33.Key = new FKeyValuePair<string, string>("폴더용량크기[type.byte,0,==]",
                "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO3.RuleConditionList.Add(condition33);

            AAction action3 = new ActionIOCopy();
            action3.Key = new FKeyValuePair<string, string>("원본데이터를 대상경로로 복사[type.directory,type.true]",
                                                                "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse");
            ruleIO3.RuleActionList.Add(action3);
            ruleList.Add(ruleIO3);
            #endregion

            #region RuleCase4
            RuleIO ruleIO4 = new RuleIO();
            ruleIO4.DestType = EnumRuleDest.Soruce;
            ruleIO4.IsChecked = true;
            ruleIO4.RuleName = ResourceManager.GetString("Tool.Display.Work.FileFilterRule");
            ruleIO4.RuleConditionList = new List<ACondition>();
            ruleIO4.ConditionLogicString =
                "(대상선택[type.file] &(경로길이[type.bytelength,200,>] |파일용량크기[type.gb,2,>]) &이름비교[\".aspx\",type.notin])";
            ruleIO4.ConditionDisplayLogicString =
                "대상선택[type.file] AND\n(경로길이[type.bytelength,200,>] OR\n파일용량크기[type.gb,2,>]\n) AND\n이름비교[\".aspx\",type.notin]\n";

            ACondition condition41 = new ConditionIOTypeSelect();
            condition41.Key = new FKeyValuePair<string, string>("대상선택[type.file]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO4.RuleConditionList.Add(condition41);
            ACondition condition42 = new ConditionIOPathLength();
            condition42.Key = new FKeyValuePair<string, string>("경로길이[type.bytelength,200,>]",
                "ArgumentConditionIOLengthOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO4.RuleConditionList.Add(condition42);
            ACondition condition43 = new ConditionIOFileByteSize();
            condition43.Key = new FKeyValuePair<string, string>("파일용량크기[type.gb,2,>]",
                "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO4.RuleConditionList.Add(condition43);
            ACondition condition44 = new ConditionIOPathTextCompare();
            condition44.Key = new FKeyValuePair<string, string>("이름비교[\".aspx\",type.notin]",
                "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");
            ruleIO4.RuleConditionList.Add(condition44);

            AAction action4 = new ActionIOCopyAtCustomPath	();
            action4.Key = new FKeyValuePair<string, string>(
                "원본데이터를 선택된 경로로 복사[type.all,type.true," + ResourceManager.GetString("Tool.Display.RuleOption.FilterDefaultKey") + ",type.withoutdir]", "ArgumentCommonCustomEnumOption|ArgumentCommonTrueFalse|ArgumentActionIOPathList|ArgumentActionIOPathOption");
            ruleIO4.RuleActionList.Add(action4);
            ruleList.Add(ruleIO4);
            #endregion

            #region RuleCase5
            RuleIO ruleIO5 = new RuleIO();
            // As in InitDefaultRule, rule 5 is the only rule that targets EnumRuleDest.Target. All
            // ten rules built here use Soruce except this one.
            ruleIO5.DestType = EnumRuleDest.Target;
            ruleIO5.IsChecked = true;
            ruleIO5.RuleName = ResourceManager.GetString("Tool.Display.Work.DynamicScriptRule");
            ruleIO5.RuleConditionList = new List<ACondition>();
            ruleIO5.ConditionLogicString =
                "(작업상태[type.synced])";
            ruleIO5.ConditionDisplayLogicString = "작업상태[type.synced]\n";

            ACondition condition51 = new ConditionDynamicWorkState();
            condition51.Key = new FKeyValuePair<string, string>("작업상태[type.synced]", "ArgumentConditionDynamicWorkStateOption");
            ruleIO5.RuleConditionList.Add(condition51);

            AAction action5 = new ActionDynamicScript();
            action5.Key = new FKeyValuePair<string, string>("다이나믹 스크립트[" + ResourceManager.GetString("Tool.Display.RuleOption.FinishMessage") + "]",
                                                                "ArgumentCommonDynamicScriptList");
            ruleIO5.RuleActionList.Add(action5);

            AAction action6 = new ActionCommonBreakPoint();
            action6.Key = new FKeyValuePair<string, string>("브레이크[]"
                                                            , "");
            ruleIO5.RuleActionList.Add(action6);

            ruleList.Add(ruleIO5);
            #endregion

            #region RuleCase6
            // Rule 6 is the first rule that exists only in this builder. It matches files whose
            // extension is in the image group seeded below.
            RuleIO ruleIO6 = new RuleIO();
            ruleIO6.DestType = EnumRuleDest.Soruce;
            ruleIO6.IsChecked = true;
            ruleIO6.RuleName = ResourceManager.GetString("Tool.Display.Work.ImageFileMoveZipRule");
            ruleIO6.RuleConditionList = new List<ACondition>();
            // The same resource string is fetched three times, once each for the expression, the
            // display string and the condition key. Term matching works only if all three calls
            // return identical text.
            ruleIO6.ConditionLogicString =
                "(확장자[" + ResourceManager.GetString("Tool.Display.RuleOption.ExtensionImage") + "] &대상선택[type.file])";
            ruleIO6.ConditionDisplayLogicString =
                "확장자[" + ResourceManager.GetString("Tool.Display.RuleOption.ExtensionImage") + "] AND\n대상선택[type.file]\n";

            // ConditionIOFileExtension takes a single argument, which is the key of an extension
            // group and not an extension itself. It pairs with
            // ArgumentConditionIOCustomExtensionList.
            ACondition condition61 = new ConditionIOFileExtension();
            condition61.Key = new FKeyValuePair<string, string>("확장자[" + ResourceManager.GetString("Tool.Display.RuleOption.ExtensionImage") + "]",
                "ArgumentConditionIOCustomExtensionList");
            ruleIO6.RuleConditionList.Add(condition61);
            ACondition condition62 = new ConditionIOTypeSelect();
            condition62.Key = new FKeyValuePair<string, string>("대상선택[type.file]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO6.RuleConditionList.Add(condition62);

            // ActionIOCompressAtCustomPathWithMove takes three arguments in this order: the quoted
            // archive name ImageFNZ, the compress path key and type.withoutdir. Rules 7 and 8
            // follow the same form with their own archive names.
            AAction action61 = new ActionIOCompressAtCustomPathWithMove();
            // The arguments are an archive name, a path list key and a path option. The path list
            // key is the same resource string as pathItem3.Key, so the archive goes to the
            // compress folder.
            action61.Key = new FKeyValuePair<string, string>("원본데이터를 선택된 경로로 이동하여 압축[\"ImageFNZ\","
                + ResourceManager.GetString("Tool.Display.RuleOption.CompressDefaultKey") + ",type.withoutdir]", "ArgumentCommonCustomTextValue|ArgumentActionIOPathList|ArgumentActionIOPathOption");
            ruleIO6.RuleActionList.Add(action61);
            ruleList.Add(ruleIO6);
            #endregion

            #region RuleCase7
            RuleIO ruleIO7 = new RuleIO();
            ruleIO7.DestType = EnumRuleDest.Soruce;
            ruleIO7.IsChecked = true;
            ruleIO7.RuleName = ResourceManager.GetString("Tool.Display.Work.OfficeFileMoveZipRule");
            ruleIO7.RuleConditionList = new List<ACondition>();
            ruleIO7.ConditionLogicString =
                "(대상선택[type.file] &확장자[Office])";
            ruleIO7.ConditionDisplayLogicString =
                "대상선택[type.file] AND\n확장자[Office]\n";

            ACondition condition71 = new ConditionIOTypeSelect();
            condition71.Key = new FKeyValuePair<string, string>("대상선택[type.file]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO7.RuleConditionList.Add(condition71);

            ACondition condition72 = new ConditionIOFileExtension();
            // Office must match extensionItem4.Key seeded below.
            condition72.Key = new FKeyValuePair<string, string>("확장자[Office]",
                "ArgumentConditionIOCustomExtensionList");
            ruleIO7.RuleConditionList.Add(condition72);

            // Rule 7 uses the same compress path key and path option as rule 6. Only the archive
            // name differs, OfficeFNZ instead of ImageFNZ.
            AAction action71 = new ActionIOCompressAtCustomPathWithMove();
            action71.Key = new FKeyValuePair<string, string>("원본데이터를 선택된 경로로 이동하여 압축[\"OfficeFNZ\","
                + ResourceManager.GetString("Tool.Display.RuleOption.CompressDefaultKey") + ",type.withoutdir]", "ArgumentCommonCustomTextValue|ArgumentActionIOPathList|ArgumentActionIOPathOption");
            ruleIO7.RuleActionList.Add(action71);
            ruleList.Add(ruleIO7);
            #endregion

            #region RuleCase8
            RuleIO ruleIO8 = new RuleIO();
            ruleIO8.DestType = EnumRuleDest.Soruce;
            ruleIO8.IsChecked = true;
            ruleIO8.RuleName = ResourceManager.GetString("Tool.Display.Work.SetupFileMoveZipRule");
            ruleIO8.RuleConditionList = new List<ACondition>();
            // The three name terms are joined by OR, so a file matches when its name contains any
            // one of them. For example, tool.msi matches through .msi and setup_v2.exe matches
            // through setup, while readme.txt matches none of them.
            ruleIO8.ConditionLogicString =
                "(대상선택[type.file] &(이름비교[\".msi\",type.in] |이름비교[\"install\",type.in] |이름비교[\"setup\",type.in]))";
            ruleIO8.ConditionDisplayLogicString =
                "대상선택[type.file] AND\n(이름비교[\".msi\",type.in] OR\n이름비교[\"install\",type.in] OR\n이름비교[\"setup\",type.in]\n)\n";

            ACondition condition81 = new ConditionIOTypeSelect();
            condition81.Key = new FKeyValuePair<string, string>("대상선택[type.file]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO8.RuleConditionList.Add(condition81);
            ACondition condition82 = new ConditionIOPathTextCompare();
            condition82.Key = new FKeyValuePair<string, string>("이름비교[\".msi\",type.in]",
                "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");
            ruleIO8.RuleConditionList.Add(condition82);
            ACondition condition83 = new ConditionIOPathTextCompare();
            condition83.Key = new FKeyValuePair<string, string>("이름비교[\"install\",type.in]",
                "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");
            ruleIO8.RuleConditionList.Add(condition83);
            ACondition condition84 = new ConditionIOPathTextCompare();
            condition84.Key = new FKeyValuePair<string, string>("이름비교[\"setup\",type.in]",
                "ArgumentCommonCustomTextValue|ArgumentConditionCommonTextConditionOption");
            ruleIO8.RuleConditionList.Add(condition84);

            // The archive name is SetupFilesFNZ, and the compress path key is the same as in rules
            // 6 and 7.
            AAction action81 = new ActionIOCompressAtCustomPathWithMove();
            action81.Key = new FKeyValuePair<string, string>("원본데이터를 선택된 경로로 이동하여 압축[\"SetupFilesFNZ\","
                + ResourceManager.GetString("Tool.Display.RuleOption.CompressDefaultKey") + ",type.withoutdir]", "ArgumentCommonCustomTextValue|ArgumentActionIOPathList|ArgumentActionIOPathOption");
            ruleIO8.RuleActionList.Add(action81);
            ruleList.Add(ruleIO8);
            #endregion

            #region RuleCase9
            // Rule 9's expression accepts every file and every folder and has no other term. The
            // rename below therefore applies to every item this rule is evaluated against.
            RuleIO ruleIO9 = new RuleIO();
            ruleIO9.DestType = EnumRuleDest.Soruce;
            ruleIO9.IsChecked = true;
            ruleIO9.RuleName = ResourceManager.GetString("Tool.Display.Work.RemoveSpaceRule");
            ruleIO9.RuleConditionList = new List<ACondition>();
            ruleIO9.ConditionLogicString =
                "(대상선택[type.file] |대상선택[type.directory])";
            ruleIO9.ConditionDisplayLogicString =
                "대상선택[type.file] OR\n대상선택[type.directory]\n";

            ACondition condition91 = new ConditionIOTypeSelect();
            condition91.Key = new FKeyValuePair<string, string>("대상선택[type.file]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO9.RuleConditionList.Add(condition91);
            ACondition condition92 = new ConditionIOTypeSelect();
            condition92.Key = new FKeyValuePair<string, string>("대상선택[type.directory]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO9.RuleConditionList.Add(condition92);

            // ActionIORename takes three arguments matching its three value types: type.true and
            // two quoted text values. The second quoted value is empty, so the escaped quotes sit
            // side by side.
            AAction action91 = new ActionIORename();
            // The arguments are true, then the text to find (a single space), then the replacement
            // (an empty string). This removes spaces, so "a b.txt" becomes "ab.txt".
            action91.Key = new FKeyValuePair<string, string>("대상이름 변경[type.true,\" \",\"\"]", "ArgumentCommonTrueFalse|ArgumentCommonCustomTextValue|ArgumentCommonCustomTextValue");
            ruleIO9.RuleActionList.Add(action91);
            ruleList.Add(ruleIO9);
            #endregion

            #region RuleCase10
            // Rule 10 is built like rule 3's folder conditions but has no path-length term. An
            // empty folder with a path over 200 bytes still matches here.
            RuleIO ruleIO10 = new RuleIO();
            ruleIO10.DestType = EnumRuleDest.Soruce;
            ruleIO10.IsChecked = true;
            ruleIO10.RuleName = ResourceManager.GetString("Tool.Display.Work.DeleteEmptyFolderRule");
            ruleIO10.RuleConditionList = new List<ACondition>();
            // Only folders with a total size of 0 bytes match. A folder containing even one
            // non-empty file is kept.
            ruleIO10.ConditionLogicString =
                "(대상선택[type.directory] &폴더용량크기[type.byte,0,==])";
            ruleIO10.ConditionDisplayLogicString =
                "대상선택[type.directory] AND\n폴더용량크기[type.byte,0,==]\n";

            ACondition condition101 = new ConditionIOTypeSelect();
            condition101.Key = new FKeyValuePair<string, string>("대상선택[type.directory]",
                "ArgumentCommonIOFileDirectoryOption");
            ruleIO10.RuleConditionList.Add(condition101);
            ACondition condition102 = new ConditionIODirectoryByteSize();
            condition102.Key = new FKeyValuePair<string, string>("폴더용량크기[type.byte,0,==]",
                "ArgumentConditionIOByteSizeOption|ArgumentCommonCustomNumValue|ArgumentConditionCommonNumConditionOption");
            ruleIO10.RuleConditionList.Add(condition102);

            // ActionIODelete takes no arguments, so its key ends in empty brackets and its type
            // string is empty, the same pattern as the break point in rule 5.
            AAction action101 = new ActionIODelete();
            action101.Key = new FKeyValuePair<string, string>("원본 데이터를 삭제[]", "");
            ruleIO10.RuleActionList.Add(action101);

            // The jump follows the delete, so it comes after the folder has been removed.
            AAction action102 = new ActionIODirectoryJump();
            action102.Key = new FKeyValuePair<string, string>("디렉터리 점프[]", "");
            ruleIO10.RuleActionList.Add(action102);
            ruleList.Add(ruleIO10);
            #endregion

            // This replaces the rule list with all ten rules in the order they were built, with
            // rule 1 first and rule 10 last.
            RuleManager.Instance.RuleList = ruleList;

            // As in InitDefaultRule, the path list is seeded only when it is empty, so paths a
            // user has already saved are left unchanged.
            if (OptionManager.Instance.PathItemList.Count == 0)
            {
                List<OptionPathItem> pathItemList = new List<OptionPathItem>();
                OptionPathItem pathItem1 = new OptionPathItem();
                pathItem1.Key = ResourceManager.GetString("Tool.Display.RuleOption.LogDefaultKey");
                // Application.StartupPath has no trailing backslash, so the code adds one before
                // the folder name. If the application runs from D:\App, the log path becomes
                // D:\App\Logs.
                pathItem1.Value = Application.StartupPath + "\\Logs";
                pathItemList.Add(new OptionPathItem(pathItem1.Key, pathItem1.Value));
                OptionPathItem pathItem2 = new OptionPathItem();
                pathItem2.Key = ResourceManager.GetString("Tool.Display.RuleOption.FilterDefaultKey");
                pathItem2.Value = Application.StartupPath + "\\Filters";
                pathItemList.Add(new OptionPathItem(pathItem2.Key, pathItem2.Value));
                OptionPathItem pathItem3 = new OptionPathItem();
                pathItem3.Key = ResourceManager.GetString("Tool.Display.RuleOption.CompressDefaultKey");
                pathItem3.Value = Application.StartupPath + "\\Compress";
                pathItemList.Add(new OptionPathItem(pathItem3.Key, pathItem3.Value));
                OptionManager.Instance.PathItemList = pathItemList;
            }

            if (OptionManager.Instance.FileItemList.Count == 0)
            {
                List<OptionFileItem> fileItemList = new List<OptionFileItem>();
                OptionFileItem fileItem1 = new OptionFileItem();
                fileItem1.Key = ResourceManager.GetString("Tool.Display.RuleOption.FileMemo");
                fileItem1.Value = new FKeyValuePair<string, string>("memo.txt", ResourceManager.GetString("Tool.Display.RuleOption.FileMemoDescription"));
                fileItemList.Add(new OptionFileItem(fileItem1.Key, fileItem1.Value));
                OptionManager.Instance.FileItemList = fileItemList;
            }

            if (OptionManager.Instance.RenameItemList.Count == 0)
            {
                List<OptionRenameItem> renameItemList = new List<OptionRenameItem>();
                OptionRenameItem renameItem1 = new OptionRenameItem();
                // This literal key must match the one named in rule 1's rename action and in
                // InitDefaultRule's seed. Whichever builder runs first on an empty list decides
                // the stored entry.
                renameItem1.Key = "SharePointValidation";
                List<FKeyValuePair<string, string>> value = new List<FKeyValuePair<string, string>>();
                value.Add(new FKeyValuePair<string, string>("#", "_"));
                value.Add(new FKeyValuePair<string, string>("%", "_"));
                value.Add(new FKeyValuePair<string, string>("@", "_"));
                value.Add(new FKeyValuePair<string, string>("~", "_"));
                value.Add(new FKeyValuePair<string, string>("*", "_"));
                value.Add(new FKeyValuePair<string, string>("&", "_"));
                value.Add(new FKeyValuePair<string, string>("$", "_"));
                value.Add(new FKeyValuePair<string, string>("!", "_"));
                value.Add(new FKeyValuePair<string, string>("/", "_"));
                value.Add(new FKeyValuePair<string, string>("=", "_"));
                value.Add(new FKeyValuePair<string, string>("+", "_"));
                value.Add(new FKeyValuePair<string, string>("?", "_"));
                renameItem1.Value = value;
                renameItemList.Add(new OptionRenameItem(renameItem1.Key, renameItem1.Value));
                OptionManager.Instance.RenameItemList = renameItemList;
            }

            // The image, media and sound groups here are the same as in InitDefaultRule. Only the
            // Office group differs.
            if (OptionManager.Instance.ExtensionItemList.Count == 0)
            {
                List<OptionExtensionItem> extensionItemList = new List<OptionExtensionItem>();
                OptionExtensionItem extensionItem1 = new OptionExtensionItem();
                extensionItem1.Key = ResourceManager.GetString("Tool.Display.RuleOption.ExtensionImage");
                List<string> value1 = new List<string>();
                value1.Add(".jpg");
                value1.Add(".jpeg");
                value1.Add(".gif");
                value1.Add(".png");
                value1.Add(".bmp");
                value1.Add(".ico");
                value1.Add(".tiff");
                value1.Add(".tif");
                value1.Add(".pcx");
                value1.Add(".psd");
                value1.Add(".ai");
                value1.Add(".pdf");
                value1.Add(".raw");
                extensionItem1.Value = value1;
                extensionItemList.Add(new OptionExtensionItem(extensionItem1.Key, extensionItem1.Value));
                OptionExtensionItem extensionItem2 = new OptionExtensionItem();
                extensionItem2.Key = ResourceManager.GetString("Tool.Display.RuleOption.ExtensionMedia");
                List<string> value2 = new List<string>();
                value2.Add(".avi");
                value2.Add(".mpg");
                value2.Add(".mpeg");
                value2.Add(".mpe");
                value2.Add(".wmv");
                value2.Add(".asf");
                value2.Add(".asx");
                value2.Add(".flv");
                value2.Add(".rm");
                value2.Add(".mov");
                value2.Add(".dat");
                value2.Add(".vob");
                value2.Add(".m2v");
                value2.Add(".mp4");
                extensionItem2.Value = value2;
                extensionItemList.Add(new OptionExtensionItem(extensionItem2.Key, extensionItem2.Value));
                OptionExtensionItem extensionItem3 = new OptionExtensionItem();
                extensionItem3.Key = ResourceManager.GetString("Tool.Display.RuleOption.ExtensionSound");
                List<string> value3 = new List<string>();
                value3.Add(".wav");
                value3.Add(".mp3");
                value3.Add(".wma");
                value3.Add(".ogg");
                value3.Add(".au");
                value3.Add(".rm");
                value3.Add(".mid");
                extensionItem3.Value = value3;
                extensionItemList.Add(new OptionExtensionItem(extensionItem3.Key, extensionItem3.Value));
                OptionExtensionItem extensionItem4 = new OptionExtensionItem();
                extensionItem4.Key = "Office";
                List<string> value4 = new List<string>();
                // Eleven Office extensions are seeded in total: the five shared with
                // InitDefaultRule followed by the six listed after the existing comment.
                value4.Add(".xls");
                value4.Add(".xlsx");
                value4.Add(".ppt");
                value4.Add(".pptx");
                value4.Add(".docx");
                // Compared with InitDefaultRule, this Office list adds .mpt, .mpp, .doc, .one,
                // .adp and .xsf. Rule 7 here compresses those files too.
                value4.Add(".mpt");
                value4.Add(".mpp");
                value4.Add(".doc");
                value4.Add(".one");
                value4.Add(".adp");
                value4.Add(".xsf");
                extensionItem4.Value = value4;
                extensionItemList.Add(new OptionExtensionItem(extensionItem4.Key, extensionItem4.Value));
                OptionManager.Instance.ExtensionItemList = extensionItemList;
            }

            if (OptionManager.Instance.DynamicScriptItemList.Count == 0)
            {
                List<OptionDynamicScriptItem> scriptItemList = new List<OptionDynamicScriptItem>();
                OptionDynamicScriptItem dynamicItem1 = new OptionDynamicScriptItem();
                dynamicItem1.Key = ResourceManager.GetString("Tool.Display.RuleOption.FinishMessage");
                // The script list seeded here has the same two entries as in InitDefaultRule, and
                // it is again seeded only when the list is empty.
                dynamicItem1.Value = new Script("MessageBox.Show(\"Finish\");\r\n");
                scriptItemList.Add(new OptionDynamicScriptItem(dynamicItem1.Key, dynamicItem1.Value));
                OptionDynamicScriptItem dynamicItem2 = new OptionDynamicScriptItem();
                dynamicItem2.Key = ResourceManager.GetString("Tool.Display.RuleOption.SendMail");
                dynamicItem2.Value =
                    new Script("try\r\n{\r\nstring title = \"Tool Title\";\r\nstring body = \"Tool Body\";\r\nMailAddress to = new MailAddress(\"notify@mail.example\");\r\nMailAddress from = new MailAddress(\"notify@mail.example\");\r\nSmtpClient smtp = new SmtpClient();\r\nsmtp.Host = \"localhost\";\r\nsmtp.Port = 25;\r\nMailMessage message = new MailMessage();\r\nmessage.IsBodyHtml = true;\r\nmessage.Subject = title;\r\nmessage.Body = body;\r\nmessage.To.Add(to);\r\nmessage.From = from;\r\nmessage.BodyEncoding = Encoding.UTF8;\r\nmessage.SubjectEncoding = Encoding.UTF8;\r\nsmtp.Send(message);\r\nmessage.Dispose();\r\n}\r\ncatch (Exception ex)\r\n{\r\nMessageBox.Show(ex.Message);\r\n}\r\nfinally\r\n{\r\n//smtp.Dispose();\r\n}\r\n");
                scriptItemList.Add(new OptionDynamicScriptItem(dynamicItem2.Key, dynamicItem2.Value));
                OptionManager.Instance.DynamicScriptItemList = scriptItemList;
                // This Include string ends with a newline, while the one in InitDefaultRule does
                // not. Both are set only when the script list was empty.
                Taltero.FS2012.Common.OptionManager.Instance.Include = "using System.IO;\nusing System.Net.Mail;\nusing System.Reflection;\nusing System.Text;\nusing System.Windows.Forms;\nusing System;\n";
            }
            // The shutdown sequence matches InitDefaultRule: serialise both option managers, call
            // init, then SetRuleFile and ResourceSetting.
            Taltero.FS2012.Common.OptionManager.Instance.Serialize();
            OptionManager.Instance.Serialize();
            OptionManager.Instance.init();

            RuleManager.Instance.SetRuleFile(null, null);
            RuleManager.Instance.ResourceSetting();
        }
        
        /// <summary>
        /// Sends the same test mail as the seeded SendMail script, run directly instead of as a
        /// stored script. Any failure is shown in a message box, not thrown.
        /// </summary>
        public static void DynamicTest()
        {
            // The body runs inside try so that any exception from building the addresses,
            // configuring the client or sending the message ends up in the catch below.
            try
            {
                string title = "Tool Title";
                string body = "Tool Body";
                // The recipient and the sender are built from the same literal address.
                // MailAddress throws if that string is not a valid address, and the catch below
                // then reports the error.
                MailAddress to = new MailAddress("notify@mail.example");
                MailAddress from = new MailAddress("notify@mail.example");
                // The client is created without arguments and then given its host and port. Only
                // those two settings are made here.
                SmtpClient smtp = new SmtpClient();
                smtp.Host = "localhost";
                // The client goes to an SMTP server on localhost at port 25. Send fails if nothing
                // is listening there.
                smtp.Port = 25;
                MailMessage message = new MailMessage();
                // IsBodyHtml is true, so the body is sent as HTML even though the body text
                // contains no tags.
                message.IsBodyHtml = true;
                message.Subject = title;
                message.Body = body;
                message.To.Add(to);
                message.From = from;
                // Both the subject and the body are encoded as UTF-8, so non-ASCII text in either
                // one is carried correctly.
                message.BodyEncoding = Encoding.UTF8;
                message.SubjectEncoding = Encoding.UTF8;
                // If Send throws, the catch runs, and the Dispose on the next line is skipped.
                smtp.Send(message);
                // The message is disposed only after Send has returned normally.
                message.Dispose();
            }
            catch (Exception ex)
            {
                // Only the exception's Message is shown, with no type or stack trace. After the
                // box is closed, the method returns normally and its caller sees no failure.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
