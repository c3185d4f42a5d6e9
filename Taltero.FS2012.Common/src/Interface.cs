using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// MessageRender shows text against a given control, while InfoRender takes only the text.
    /// </summary>
    public interface IMessage
    {
        void MessageRender(string text,Control control);
        void InfoRender(string text);
    }

    /// <summary>
    /// Key and Args pair a stored value with its display text, and OwnerRule and OwnerWork link a
    /// function back to the rule and work that hold it.
    /// </summary>
    public interface IRuleFunction
    {
        string Name { get; }

        FKeyValuePair<string, string> Key { get; set; }

        List<AArgument> ArgumentItemArray { get; set; }

        List<FKeyValuePair<string, string>> Args { get; }

        EnumFunctionTarget Target { get;  }

        IRule OwnerRule { get; set; }

        IWork OwnerWork { get; set; }
    }

    /// <summary>
    /// A sub-function belongs to one action through OwnerAction and writes its log under the given
    /// work log key.
    /// </summary>
    public interface ISubFunction
    {
        AAction OwnerAction { get; set; }

        void SetLog(string Description, string WORKLOGKEY);
        void SubFunctionStart();
    }

    public interface IAction
    {
        string LogDescription { get; set; }

        void FunctionStart();

        EnumActionSyncType ActionSyncType { get; set; }

        /// <summary>
        /// ActionSyncType tells which kind of sync action this is when IsSyncAction is set.
        /// </summary>
        bool IsSyncAction { get; set; }
    }

    public interface IChangedPathActionType
    {
        string ChangedPath { get; }
    }

    public interface IArgument
    {
        /// <summary>
        /// 컨드롤 오브젝트를 반환 한다.
        /// </summary>
        Control ArgumentControl { get; set; }

        /// <summary>
        /// 인수값
        /// </summary>
        object Value { get; set; }

        string DisplayValue { get; set; }

        /// <summary>
        /// 연산 함수
        /// </summary>
        Func<object, object> Function { get; set; }
    }

    public interface IArgumentList
    {
        /// <summary>
        /// 입력 값 여부
        /// </summary>
        bool isInputValue { get; }

        /// <summary>
        /// 옵션 Item 확인
        /// </summary>
        bool isOptionItem { get; set; }

        /// <summary>
        /// 다중 입력 값 여부
        /// </summary>
        bool isArrayValue { get; }

        /// <summary>
        /// 인수
        /// </summary>
        object[] DataArgs { get; set; }
    }

    public interface ICondition
    {
        /// <summary>
        /// ConditionFunction는 주어진 item을 가지고 정해진 방식으로 비교를 하여 그 결과를 반환합니다.
        /// </summary>
        /// <param name="obj">주어진 item</param>
        /// <returns>
        /// 선택된 비교방식에 의한 결과 값을 bool로 반환합니다.
        /// </returns>
        bool ConditionFunction(object obj);

    }

    public interface IResourceManager
    {
        string CurrentCulture { get; set; }
    }
    /// <summary>
    /// Password is kept as a plain string property, so whoever implements or stores it decides how
    /// it is protected.
    /// </summary>
    public interface ILogin
    {
        string URL
        {
            get;
            set;
        }

        string UserName
        {
            get;
            set;
        }

        string Password
        {
            get;
            set;
        }

        EnumLoginType LoginType
        {
            get;
            set;
        }
    }

    public interface IRule
    {
        string RuleName { get; set; }

        bool IsChecked { get; set; }

        EnumRuleDest DestType { get; set; }

        string ConditionLogicString { get; set; }

        string ConditionDisplayLogicString { get; set; }

        List<ACondition> RuleConditionList { get; set; }

        List<AAction> RuleActionList { get; set; }
    }

    /// <summary>
    /// A work moves through Init, Analysis and Execute while WorkState records the stage; Pause,
    /// Resume and Stop act on the running work thread.
    /// </summary>
    public interface IWork
    {
        string WorkName { get; set; }

        string DateKey { get; set; }

        EnumWorkState WorkState { get; set; }

        string StateDisplay { get;}

        bool CheckPoint { get; set; }

        /// <summary>
        /// CurrentProgress counts up toward TotalProgress, so a progress bar can use
        /// CurrentProgress out of TotalProgress.
        /// </summary>
        int CurrentProgress { get; set; }
         
        int TotalProgress { get; set; }
        
        /// <summary>
        /// Work and dynamic script run on separate threads, so members read from the UI may change
        /// while a run is in progress.
        /// </summary>
        Thread WorkThread { get; set; }

        Thread DynamicScriptThread { get; set; }

        //작업중 Point

        void DynamicScriptInit();

        void DynamicScriptRender();
        //작업초기 Point
        void Init(); 

        //분석 Point
        void Analysis();

        //실행 Point
        void Execute();

        //작업일시정지 Point
        void Pause();

        //작업재개 Point
        void Resume();

        //작업정지 Point
        void Stop();

        List<AAction> WorkActionList { get; set; }

        int ErrorCount { get; set; }

        int LogCount { get; set; }

        int FilterCount { get; set; }

        List<ARule> WorkRuleList { get; set; }

        /// <summary>
        /// 로그 정보를 기록 할 것인지 확인
        /// </summary>
        bool LogEnabled { get; set; }

        /// <summary>
        /// Timer정보를 가짐
        /// </summary>
        Stopwatch Timer { get; set; }

        DateTime WorkStartTime { get; set; }

        string ElapsedTime { get; }
        /// <summary>
        /// 분석결과 메세지 반환 여부
        /// </summary>
        bool AnalysisMsgResult { get; set; }

        object CustomData1 { get; set; }

        bool ProgressState { get; set; }

        /// <summary>
        /// With CustomDisplay set, progress shows as CustomCount out of CustomTotal.
        /// </summary>
        bool CustomDisplay { get; set; }

        int CustomTotal { get; set; }

        int CustomCount { get; set; }
    }

    /// <summary>
    /// Marks the file-system functions; OptionManager.CurrentType defaults to it.
    /// </summary>
    public interface IIO { }

    /// <summary>
    /// Marks the functions offered with every current type.
    /// </summary>
    public interface ICommon { }

    public interface IActionCommon : ICommon { }

    public interface IArgumentCommon : ICommon { }

    public interface IConditionCommon : ICommon { }

    public interface IArgumentIO : IIO { }

    /// <summary>
    /// An argument whose choices come from the rule option lists.
    /// </summary>
    public interface IOptionArgument { }

    /// <summary>
    /// An item of the rule option lists.
    /// </summary>
    public interface IRuleOption { }
}
