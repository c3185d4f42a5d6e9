using System;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// Each state carries two resource keys, one for source display and one for target display, in
    /// that order.
    /// </summary>
    public enum EnumWorkState
    {
        [DisplayText(new string[]{"Tool.DisplaySource.WorkState.Ready",
                                "Tool.DisplayTarget.WorkState.Ready"
        }, ResourceType.Common)]
        Ready,

        [DisplayText(new string[]{"Tool.DisplaySource.WorkState.Analysis",
                                "Tool.DisplayTarget.WorkState.Analysis"
        }, ResourceType.Common)]
        Analysis,

        [DisplayText(new string[]{"Tool.DisplaySource.WorkState.AnalysisComplete",
                                "Tool.DisplayTarget.WorkState.AnalysisComplete"
        }, ResourceType.Common)]
        AnalysisComplete,

        [DisplayText(new string[]{"Tool.DisplaySource.WorkState.Execute",
                                "Tool.DisplayTarget.WorkState.Execute"
        }, ResourceType.Common)]
        Execute,

        /// <summary>
        /// The order runs from Ready through analysis to execution, and the last value marks a
        /// finished run.
        /// </summary>
        [DisplayText(new string[]{"Tool.DisplaySource.WorkState.ExecuteComplete",
                                "Tool.DisplayTarget.WorkState.ExecuteComplete"
        }, ResourceType.Common)]
        ExecuteComplete,

        // Other names the code sets and reads for the same five states.
        STAND_BY = Ready, Standby = Ready, NotRunning = Ready,
        ANALYSIS = Analysis, Analysising = Analysis,
        AnalysisComplate = AnalysisComplete, ANALYSIS_END = AnalysisComplete, Finish = AnalysisComplete, Complete = AnalysisComplete,
        EXECUTING = Execute, Working = Execute, RUNNING = Execute,
        ExecuteComplate = ExecuteComplete, Normal = ExecuteComplete, CheckPoint = ExecuteComplete,
        // Read in pairs meaning "running" (Working/Waiting, Working/Pausing, RUNNING/PAUSE,
        // Analysising/WaitAnalysis): each pair covers Analysis and Execute. A pause is AWork.CheckPoint.
        Waiting = Analysis, Pausing = Analysis, PAUSE = Analysis, WaitAnalysis = Execute
    }

    public enum EnumWorkType
    {
        [DisplayText(new string[]{"Tool.Display.WorkType.Multi"
                                   }, ResourceType.Common)]
        Multi,

        [DisplayText(new string[]{"Tool.Display.WorkType.Single"
                                   }, ResourceType.Common)]
        Single,

        [DisplayText(new string[]{"Tool.Display.WorkType.Select"
                                   }, ResourceType.Common)]
        Select,

        // Search and Start in MainForm name the same three modes by what they run.
        MULTI = Multi, MultiFile = Multi,
        SINGLE = Single, OtherProcess = Single,
        SELECT = Select, Smart = Select, SingleFile = Select
    }

    /// <summary>
    /// All is a separate value, not a combination of the other targets, because these values are
    /// not flags.
    /// </summary>
    public enum EnumFunctionTarget
    {
        [DisplayText(new string[]{"Tool.Function.Target.OnlyFile"
                                    }, ResourceType.Common)]
        OnlyFile,

        [DisplayText(new string[]{"Tool.Function.Target.OnlyDirectory"
                                   }, ResourceType.Common)]
        OnlyDirectory,

        [DisplayText(new string[]{"Tool.Function.Target.FileWithDirectory"
                                         }, ResourceType.Common)]
        FileWithDirectory,

        [DisplayText(new string[]{"Tool.Function.Target.InnerCommon"
                                         }, ResourceType.Common)]
        InnerCommon,

        [DisplayText(new string[]{"Tool.Function.Target.DynamicScript"
                                         }, ResourceType.Common)]
        DynamicScript,

        [DisplayText(new string[]{"Tool.Function.Target.All"
                                         }, ResourceType.Common)]
        All,

        // Names the IO functions and RuleIO.TargetCheck use. Each function checks the kind of entry
        // it is given, and the seeded rules hand files to Folder (the compressions) and folders to
        // File (ActionIOCopy), so every name but Drive passes files and folders alike. File and
        // Directory share one value: TargetCheck passes the one for files, the other for folders.
        File = OnlyFile, Directory = OnlyFile,
        Both = FileWithDirectory, IO = FileWithDirectory, 출력폴더 = FileWithDirectory, Folder = FileWithDirectory, 입력폴더 = FileWithDirectory,
        // RuleIO.TargetCheck accepts Registry for every item and Drive for none.
        Registry = InnerCommon, Drive = DynamicScript
    }

    /// <summary>
    /// DynamicScript is pinned to 2 while IOType takes 0, so 1 is not a defined value; saved
    /// numbers depend on these values staying as they are.
    /// </summary>
    public enum EnumRuleDest
    {
        [DisplayText(new string[]{"Rule.layout.RuleDest.IOType"}, ResourceType.Common)]
        IOType,

        [DisplayText(new string[]{"Rule.layout.RuleDest.DynamicScript"}, ResourceType.Common)]
        DynamicScript = 2,

        // Set by the seeded rules and RuleForm; WorkIO reads SOURCE, AWork and ARule the declared names.
        Soruce = IOType, SOURCE = IOType, FileOnly = IOType,
        Target = DynamicScript, Script = DynamicScript
    }

    /// <summary>
    /// The values 1, 2 and 4 are powers of two, so they can be tested bit by bit, but the enum has
    /// no Flags attribute and a combined value has no display text.
    /// </summary>
    public enum EnumActionSyncType
    {
        [DisplayText(new string[]{
                                 "Action.layout.AcitonSyncType.Default"
                                      }, ResourceType.Common)]

        Default = 1,

        [DisplayText(new string[]{
                                 "Action.layout.AcitonSyncType.Rename"
                                      }, ResourceType.Common)]
        Rename = 2,

        [DisplayText(new string[]{
                                 "Action.layout.AcitonSyncType.Compress"
                                      }, ResourceType.Common)]
        Compress = 4,

        // Renames run at once during analysis; compressions are packed in Execute.
        IMMEDIATE = Rename, Create = Rename, IO = Rename,
        COMPLESSION = Compress, Zip = Compress, Action = Compress
    }

    /// <summary>
    /// Copy and Move start at 1, so a default of 0 is not a defined action type.
    /// </summary>
    public enum EnumDefaultActionType
    {
        [DisplayText(new string[]{
                                 "Action.layout.DefaultActionType.Copy"
                                      }, ResourceType.Common)]
        Copy =1,

        [DisplayText(new string[]{
                                 "Action.layout.DefaultActionType.Move"
                                      }, ResourceType.Common)]
        Move =2,

        COPY = Copy, MOVE = Move
    }

    /// <summary>
    /// Sharepoint is the only login type and is also the default value 0.
    /// </summary>
    public enum EnumLoginType
    {
        [DisplayText(new string[]{"Tool.LoginType.Sharepoint" }, ResourceType.Common)]
        Sharepoint = 0
    }
}
