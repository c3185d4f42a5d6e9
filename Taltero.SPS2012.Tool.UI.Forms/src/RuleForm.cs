/*
 * Runs a three-page wizard that builds or edits one rule. Page 0 takes a name and a target kind,
 * page 1 edits a condition expression both as a tree of group and item nodes and as script text,
 * and page 2 edits an ordered action list. Tree and text are kept in step in both directions:
 * LogicRender writes the tree out through LogicValue, and GetFSTreeNodeFromLogic parses text back
 * into a rebuilt tree. Every page change passes through tabRule_Selecting, which validates and can
 * cancel it. Single conditions and actions are set up in MakeRuleForm, and btnFinish_Click
 * validates again, builds a RuleIO, stores it and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.Log;
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.SPS2012.Tool.UI.Core;
using Taltero.SPS2012.Tool.UI.Forms.Properties;
using OptionManager = Taltero.SPS2012.Tool.UI.Core.OptionManager;
using LogManager = Taltero.FS2012.Common.Log.LogManager;

namespace Taltero.SPS2012.Tool.UI.Forms
{

    /// <summary>
    /// Rule 설정을 위한 Form
    /// </summary>
    public partial class RuleForm : FSForm, IFSForm
    {
        #region ::Properties

        /// <summary>
        /// RuleForm 의 인스턴스
        /// </summary>
        private static RuleForm m_Instance;

        /// <summary>
        /// 로직 표현 문자열 버퍼
        /// </summary>
        private StringBuilder m_LogicValue;

        /// <summary>
        /// RuleForm 의 인스턴스 ( 싱글톤 )
        /// </summary>
        public static RuleForm Instance
        {
            // Creates the form on first access, under the syncRoot lock declared with the designer
            // fields. The exit button, the three cancel buttons, finishing and SetNull all reset
            // m_Instance to null, so the next access builds a fresh form with an empty tree, empty
            // lists and no update state instead of handing back the closed one.
            get
            {
                lock (syncRoot)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new RuleForm();
                    }

                    return m_Instance;
                }
            }
        }

        /// <summary>
        /// The radio button that was checked before the current click. RadioButtonChanagedCommon
        /// re-checks it when the user declines to discard entered items, and RadioButtonRender sets
        /// it when a stored rule is loaded.
        /// </summary>
        public FSRadioButton BeforeRadioButton { get; set; }

        /// <summary>
        /// Read only by btnFinish_Click when a changed rule is saved. If it is true and the owning
        /// WorkForm's work is found, a work that is not in Standby needs a confirmation, and the
        /// work is then reset to Standby.
        /// </summary>
        public bool IsCheckedRule { get; set; }

        /// <summary>
        /// 키 이벤트 플래그 ( 이를 통해 문법 강조 함수 실행 여부를 결정한다. )
        /// </summary>
        public bool KeyEventFlag { get; set; }

        /// <summary>
        /// 키 이벤트 문법 강조 플래그 ( 이를 통해 문법 강조 적용 여부를 결정한다. )
        /// </summary>
        public bool KeyEventSyntaxFlag { get; set; }

        /// <summary>
        /// 유효성 체크 플래그 ( true 시 검증 로직 실행한다. )
        /// </summary>
        public bool ValidationCheckFlag { get; set; }

        /// <summary>
        /// 그룹노드 카운트 변수( 현재 추가 생성된 그룹의 숫자 )
        /// </summary>
        public int GroupCount { get; set; }

        /// <summary>
        /// 중복 노드 키 리스트 ( 조건문 내 중복된 항목 확인하여 오류 표시 )
        /// </summary>
        public List<string> DuplicateNodeKeyList
        {
            get
            {
                // Lists condition keys that occur more than once among the item nodes. Each item's
                // Text is cut at the first splitter character and only the part before it is
                // compared, so two items with the same key but different operators still count as
                // duplicates; the same function with different arguments gives different keys.
                // Enumerating GetItemFSTreeNode also appends to the shared m_LogicValue buffer as
                // a side effect.
                return GetItemFSTreeNode(trvCondition.Nodes[0])
                                 .Select(x => x.Text.Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.SplitorChar"))).FirstOrDefault())
                                 .GroupBy(x => x)
                                 .Where(x => x.Count() > 1)
                                 .Select(x => x.Key)
                                 .ToList();
            }
        }

        /// <summary>
        /// 갱신할 워크
        /// </summary>
        public IWork UpdateWork { get; set; }

        /// <summary>
        /// 갱신할 명칭
        /// </summary>
        public string UpdateRuleName { get; set; }

        /// <summary>
        /// 갱신할 조건 리스트
        /// </summary>
        public List<ACondition> UpdateRuleConditionList { get; set; }

        /// <summary>
        /// 갱신할 액션 리스트
        /// </summary>
        public List<AAction> UpdateRuleActionList { get; set; }

        /// <summary>
        /// 갱신할 워크내 룰 인덱스
        /// </summary>
        public int UpdateRuleIndex { get; set; }

        /// <summary>
        /// 입력한 조건 리스트
        /// </summary>
        public List<ACondition> RuleConditionList { get; set; }

        /// <summary>
        /// 입력한 액션 리스트
        /// </summary>
        public List<AAction> RuleActionList { get; set; }

        /// <summary>
        /// 룰 대상
        /// </summary>
        private EnumRuleDest m_RuleDest { get; set; }

        /// <summary>
        /// 현재 로직값
        /// </summary>
        public string LogicValue
        {
            get
            {
                // The buffer is replaced before the walk because every enumeration of
                // GetItemFSTreeNode appends to it, and other callers leave their text behind in
                // it.
                m_LogicValue = new StringBuilder();
                // ToList forces the lazy iterator to run to the end. Only its side effect on
                // m_LogicValue is wanted, and the returned nodes are dropped.
                GetItemFSTreeNode(trvCondition.Nodes[0]).ToList();
                // The buffer ends with the root's group end and a newline, because the root's
                // designer Text of blanks reduces to nothing once spaces are removed. Trace for
                // one item A: [start]A\n[end]\n. The removal at Length-2 drops [end], Remove(0,1)
                // drops [start], and the last removal drops the final newline, leaving "A\n". For
                // an empty tree [start][end]\n shrinks to an empty string.
                string str = m_LogicValue.ToString();
                //'\n'이 마지막 글자일경우 끝 두글자 자름
                if (str.Substring(str.Length - 1, 1) == "\n")
                {
                    str = str.Remove(str.Length - 2, 1);
                }
                // Stripping the root's own group characters means top-level items appear with no
                // enclosing group in the text. GetFSTreeNodeFromLogic matches this by placing
                // top-level items directly under the root node.
                str = str.Remove(0, 1);
                str = str.Remove(str.Length - 1, 1);
                return str;
            }
        }

        /// <summary>
        /// 리소스 언어 설정
        /// </summary>
        public void ResourceSetting()
        {
            //탭 텍스트 설정
            tabPage1.Text = ResourceManager.GetString("Tool.Display.Rule.ObjectName");//대상
            // Replaces the designer's literal texts with resource strings. It runs from the
            // constructor right after InitializeComponent, so every caption shown comes from the
            // resources.
            tabPage2.Text = ResourceManager.GetString("Tool.Display.Rule.ConditionName");//조건문
            tabPage3.Text = ResourceManager.GetString("Tool.Display.Rule.ActionName");//액션문

            //라벨 텍스트 설정
            rboIOType.Text = ResourceManager.GetString("Tool.Display.Common.FileAndDirectory");//파일 및 폴더
            rboScript.Text = ResourceManager.GetString("Tool.Display.Rule.DynamicScript");//다이나믹 스크립트
            // Runs only after both radio button texts are set, so it works on the localized texts
            // and not on the designer defaults.
            ControlSetting.SettingDoubleFixed(rboIOType, rboScript, 20);
            lblRuleName.Text = ResourceManager.GetString("Tool.Display.Rule.RuleName");//규칙명
            lblRuleTarget.Text = ResourceManager.GetString("Tool.Display.Rule.TypeSelect");//대상선택

            //버튼 텍스트 설정
            btnConditionBack.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonBack");//뒤로(&B)
            btnActionBack.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonBack");//뒤로(&B)
            btnDestNext.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonNext");//다음(&N)
            btnConditionNext.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonNext");//다음(&N)
            btnActionFinish.Text = ResourceManager.GetString("Tool.Display.Common.MenuButtonFinish");//마침(&F)
            btnDestCancel.Text = ResourceManager.GetString("Tool.Display.Common.ButtonCancel");//취소
            btnConditionCancel.Text = ResourceManager.GetString("Tool.Display.Common.ButtonCancel");//취소
            btnActionCancel.Text = ResourceManager.GetString("Tool.Display.Common.ButtonCancel");//취소

            //툴팁 텍스트 설정
            btnConditionUp.Tag = ResourceManager.GetString("Tool.Display.Rule.ToolTipItemUp");//항목을 위로 이동시킵니다.
            // These image-only buttons have no Text. Their Tag holds the per-button description
            // string instead.
            btnConditionDown.Tag = ResourceManager.GetString("Tool.Display.Rule.ToolTipItemDown");//항목을 아래로 이동시킵니다.
            btnConditionDelete.Tag = ResourceManager.GetString("Tool.Display.Rule.ToolTipConditionDelete");//조건 항목을 삭제합니다.
            btnConditionModify.Tag = ResourceManager.GetString("Tool.Display.Rule.ToolTipConditionModify");//조건 항목을 변경합니다.
            btnAddGroup.Tag = ResourceManager.GetString("Tool.Display.Rule.ToolTipAddGroup");//그룹을 추가합니다.
            btnActionUp.Tag = ResourceManager.GetString("Tool.Display.Rule.ToolTipItemUp");//항목을 위로 이동시킵니다.
            btnActionDown.Tag = ResourceManager.GetString("Tool.Display.Rule.ToolTipItemDown");//항목을 아래로 이동시킵니다.
            btnActionDelete.Tag = ResourceManager.GetString("Tool.Display.Rule.ToolTipActionDelete");//액션 항목을 삭제합니다.
            btnActionModify.Tag = ResourceManager.GetString("Tool.Display.Rule.ToolTipActionModify");//액션 항목을 변경합니다.

            //콤보 박스 초기 설정
            cbxCondition.DataSource = new string[] { ResourceManager.GetString("Tool.Information.Rule.ConditionItemSelect") }.ToList();//[선택] - 조건문이 선택되지 않았습니다.
            // Each combo box starts with a one-item list holding only the prompt text. The real
            // type lists are swapped in on DropDown, and the prompt list comes back on
            // DropDownClosed.
            cbxAction.DataSource = new string[] { ResourceManager.GetString("Tool.Information.Rule.ActionItemSelect") }.ToList();//[선택] - 액션문이 선택되지 않았습니다.
        }

        #endregion

        #region ::Constructors

        /// <summary>
        /// 생성자
        /// </summary>
        public RuleForm()
        {
            //컨트롤 초기화
            InitializeComponent();

            //리소스 관련 처리
            ResourceSetting();

            //필요없는 버튼 비표시
            fsbtnMin.Visible = false;

            //기본 값 설정
            cbxAndOr.SelectedIndex = 0;

            //Rule 조건 리스트 생성
            RuleConditionList = new List<ACondition>();

            //Rule 액션 리스트 생성
            RuleActionList = new List<AAction>();

            //Syntax 사용자 정의 키워드 리스트 초기화
            stbxRuleScriptor.CustomWordList = new List<CustomSyntaxType>();

            //객체 트리뷰 ImageList 생성
            trvCondition.ImageList = new ImageList();
            // Image index 0 is the group icon and index 1 the item icon. btnAddGroup_Click,
            // AddConditionItemToTreeView and the parser rely on this order when they set
            // ImageIndex to 0 or 1.
            trvCondition.ImageList.Images.Add(Resources.GroupIcon);
            trvCondition.ImageList.Images.Add(Resources.ItemIcon);

            //라디오 버튼 이전 값 설정
            BeforeRadioButton = rboIOType.Checked ? rboIOType : rboScript.Checked ? rboScript : null;

            //콤보 박스 초기 설정
            cbxCondition.DataSource = new string[] { ResourceManager.GetString("Tool.Information.Rule.ConditionItemSelect") }.ToList();//[선택] - 조건문이 선택되지 않았습니다.
            cbxAction.DataSource = new string[] { ResourceManager.GetString("Tool.Information.Rule.ActionItemSelect") }.ToList();//[선택] - 액션문이 선택되지 않았습니다.

            //문법 강조 정의
            foreach (Type type in OptionManager.Instance.GetCurrentConditionTypes)
            {
                // A throwaway instance of each current condition type supplies its Name and
                // argument definitions for highlighting. Condition names are added first, then
                // literal argument values, then the fixed delimiters and the AND/OR words.
                // SyntaxColorApply paints in list order, so a later word painted over an
                // overlapping range wins.
                var instance = Activator.CreateInstance(type) as ACondition;

                //사용자 정의 문법 적용 ( 조건문 정의 )
                stbxRuleScriptor.CustomWordList.Add(new CustomSyntaxType()
                                             {
                                                 Word = instance.Name,
                                                 WordColor = Color.Red,
                                                 WordFont = new Font(Control.DefaultFont, FontStyle.Bold)
                                             });

                //사용자 정의 문법 적용 ( 문자열, 문자열 배열 정의 )
                foreach (AArgument item in instance.ArgumentItemArray)
                {
                    // Only arguments that are both user-entered and array-valued add words. Each
                    // of their Argument entries adds its string value in blue, or for a
                    // List<string> value its DisplayValue in purple; values of any other type add
                    // nothing.
                    if (item.isInputValue && item.isArrayValue)
                    {
                        foreach (Argument arg in item.ToList())
                        {
                            var argType = arg.Value.GetType();

                            if (argType == typeof(string))
                            {
                                stbxRuleScriptor.CustomWordList.Add(new CustomSyntaxType()
                                                             {
                                                                 Word = arg.Value as string,
                                                                 WordColor = Color.Blue,
                                                                 WordFont = Control.DefaultFont
                                                             });
                            }
                            else if (argType == typeof(List<string>))
                            {
                                stbxRuleScriptor.CustomWordList.Add(new CustomSyntaxType()
                                                             {
                                                                 Word = arg.DisplayValue,
                                                                 WordColor = Color.Purple,
                                                                 WordFont = Control.DefaultFont
                                                             });
                            }
                        }
                    }
                }
            }

            //사용자 정의 문법 적용 ( Rule 객체 정의 )
            //함수 시작 문자
            stbxRuleScriptor.CustomWordList.Add(new CustomSyntaxType()
                                         {
                                             Word = Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar")).ToString(),
                                             WordColor = Color.Red,
                                             WordFont = new Font(Control.DefaultFont, FontStyle.Bold)
                                         });

            //함수 종료 문자
            stbxRuleScriptor.CustomWordList.Add(new CustomSyntaxType()
                                         {
                                             Word = Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar")).ToString(),
                                             WordColor = Color.Red,
                                             WordFont = new Font(Control.DefaultFont, FontStyle.Bold)
                                         });

            //그룹 시작
            stbxRuleScriptor.CustomWordList.Add(new CustomSyntaxType()
                                         {
                                             Word = Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.GroupStartChar")).ToString(),
                                             WordColor = Color.Red,
                                             WordFont = new Font(Control.DefaultFont, FontStyle.Bold)
                                         });

            //그룹 종료
            stbxRuleScriptor.CustomWordList.Add(new CustomSyntaxType()
                                         {
                                             Word = Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.GroupEndChar")).ToString(),
                                             WordColor = Color.Red,
                                             WordFont = new Font(Control.DefaultFont, FontStyle.Bold)
                                         });

            //AND
            stbxRuleScriptor.CustomWordList.Add(new CustomSyntaxType()
                                         {
                                             Word = ResourceManager.GetString("Tool.Display.Common.AndString"),
                                             WordColor = Color.Green,
                                             WordFont = new Font(Control.DefaultFont, FontStyle.Bold)
                                         });

            //OR
            stbxRuleScriptor.CustomWordList.Add(new CustomSyntaxType()
                                         {
                                             Word = ResourceManager.GetString("Tool.Display.Common.OrString"),
                                             WordColor = Color.Green,
                                             WordFont = new Font(Control.DefaultFont, FontStyle.Bold)
                                         });
        }

        #endregion

        #region ::Delegates

        /// <summary>
        /// 페이지 이동 시작
        /// </summary>
        /// <remarks>
        /// 유효성을 체크하기 위해 페이지 이동 이벤트 오버라이딩.
        /// </remarks>
        private void tabRule_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Every page change comes through here, whether from a tab click or from the Next and
            // Back buttons changing SelectedIndex. The target choice is read first, so the combo
            // lists on the later pages and btnFinish_Click see the current one. The rule name is
            // checked on every change, even a step back; the condition checks run only when the
            // target is the action page (index 2). Any exception ends the handler without
            // cancelling the change.
            try
            {
                // Removes the tooltip left by an earlier failed attempt, so it is not left showing
                // once this attempt passes.
                MessageHelper.Instance.RemoveToolTip();

                FSTabControl tab = sender as FSTabControl;

                //FileOnly 체크 값 갱신
                if (rboIOType.Checked)
                {
                    // If neither button is checked, m_RuleDest keeps its earlier value.
                    m_RuleDest = EnumRuleDest.FileOnly;
                }
                else if (rboScript.Checked)
                {
                    m_RuleDest = EnumRuleDest.Script;
                }

                // The Selecting handler is detached before SelectedIndex is set because that
                // assignment raises Selecting again and would re-enter this validation. It is
                // attached again right after, and the change that raised this event is cancelled:
                // under Mono it would still take place afterwards.
                if (!ValidationCheckObject())
                {
                    //이벤트 핸들러 언 리젠
                    tab.Selecting -= tabRule_Selecting;

                    //대상 설정 페이지로 이동 ( 재귀호출 )
                    tab.SelectedIndex = 0;

                    //이벤트 핸들러 리젠
                    tab.Selecting += tabRule_Selecting;
                    e.Cancel = true;
                }
                else if (e.TabPageIndex > 1) //액션문 설정 페이지로 이동시 유효성 검사 실행
                {
                    //로직 유효성 체크
                    try
                    {
                        // Rebuilds the tree from the script text before validating, so the checks
                        // below see what was typed rather than the last rendered tree. A parse
                        // failure shows the logic error tooltip and returns to the condition page;
                        // the condition check below still runs after that.
                        GetFSTreeNodeFromLogic(stbxRuleScriptor.Text);
                    }
                    catch
                    {
                        MessageHelper.Instance.ToolTipMessage(stbxRuleScriptor, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.ConditionLogicError"), 3000, new Point(0, -40));
                        
                        //이벤트 핸들러 언 리젠
                        tab.Selecting -= tabRule_Selecting;

                        //조건 문 설정 페이지로 이동 ( 재귀호출 )
                        tab.SelectedIndex = 1;

                        //이벤트 핸들러 리젠
                        tab.Selecting += tabRule_Selecting;
                        e.Cancel = true;
                    }

                    // Clearing KeyEventFlag stops the TextChanged handler from recoloring and
                    // reparsing until the next key press or click in the scripter.
                    KeyEventFlag = false;
                    // ValidationCheckCondition reports at most one problem: an empty tree,
                    // duplicate keys, or an item that fails ConditionKeyCheck.
                    if (!ValidationCheckCondition())
                    {
                        //이벤트 핸들러 언 리젠
                        tab.Selecting -= tabRule_Selecting;

                        //조건 문 설정 페이지로 이동 ( 재귀호출 )
                        tab.SelectedIndex = 1;

                        //이벤트 핸들러 리젠
                        tab.Selecting += tabRule_Selecting;
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Overrides the base exit button. The instance field is cleared after Close, so Instance
        /// hands out a new form on its next use.
        /// </summary>
        public override void fsbtnExit_Click(object sender, EventArgs e)
        {
            try
            {
                //창 닫기
                Close();

                //싱글톤 인스턴스 초기화
                m_Instance = null;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 라디오 버튼 클릭
        /// </summary>
        private void rbo_Click(object sender, EventArgs e)
        {
            try
            {
                // May ask whether to discard the entered conditions and actions. On No it
                // re-checks the previous button, which unchecks the sender before the test below
                // runs.
                RadioButtonChanagedCommon(sender);

                //라디오 버튼 이전 값 갱신
                if ((sender as FSRadioButton).Checked)
                {
                    // Records the button that stays checked after the click. A declined switch
                    // leaves the sender unchecked, so the previous button is kept.
                    BeforeRadioButton = sender as FSRadioButton;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 다음 버튼 클릭 ( 대상 설정 페이지에서 )
        /// </summary>
        private void btnToCondition_Click(object sender, EventArgs e)
        {
            try
            {
                // Raising SelectedIndex fires Selecting, so this step is subject to
                // tabRule_Selecting and may be cancelled there.
                tabRule.SelectedIndex += 1;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 취소 클릭 ( 대상 설정 페이지에서 )
        /// </summary>
        private void btnCancelInDest_Click(object sender, EventArgs e)
        {
            try
            {
                // Selecting is detached first, so tabRule_Selecting no longer runs for this form
                // once the close starts.
                tabRule.Selecting -= tabRule_Selecting;

                this.Close();
                m_Instance = null;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 스크립터 키 입력
        /// </summary>
        private void stbxRuleScriptor_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Separator keys (comma, function and group delimiters, space and Enter) turn on
                // KeyEventSyntaxFlag, so the TextChanged that follows repaints the keywords.
                // Characters inside a word are left unpainted until a separator arrives.
                if (e.KeyChar == ',' ||
                    e.KeyChar == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar")) ||
                    e.KeyChar == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar")) ||
                    e.KeyChar == ' ' ||
                    e.KeyChar == '\r' ||
                    e.KeyChar == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.GroupStartChar")) ||
                    e.KeyChar == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.GroupEndChar")))
                {
                    KeyEventSyntaxFlag = true;
                }
                else if (e.KeyChar == Convert.ToChar(Keys.Back))
                {
                    //초기화
                    stbxRuleScriptor.SelectionFont = Control.DefaultFont;
                    // Backspace resets the caret's font and color to plain text, so the next typed
                    // character does not take on a keyword's style, and it skips repainting.
                    stbxRuleScriptor.SelectionColor = Color.Black;
                    KeyEventSyntaxFlag = false;
                }
                else if (e.KeyChar == 0x16) //Ctrl + V
                {
                    //Paste 이벤트
                    SendKeys.Send(" ");
                }
                else
                {
                    // Reached for every other character. Ctrl+V (0x16) does not come here: its
                    // branch queues a space keystroke with SendKeys, and that space's own KeyPress
                    // sets KeyEventSyntaxFlag so the pasted text gets painted.
                    KeyEventSyntaxFlag = false;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 조건문 콤보박스 닫힐 때
        /// </summary>
        private void cbxCondition_DropDownClosed(object sender, EventArgs e)
        {
            // Runs whenever the drop-down closes, with or without a choice. The box goes back to
            // holding only the prompt, and no type entries are kept between openings.
            try
            {
                //기본 리스트 반환 ==> 이 과정이 없을 시 신규 항목 추가 후, 조건문 리스트를 열 시 신규 항목이 포함되지 않는다.
                cbxCondition.DataSource = new string[] { ResourceManager.GetString("Tool.Information.Rule.ConditionItemSelect") }.ToList();//[선택] - 조건문이 선택되지 않았습니다.
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 조건문 콤보박스 항목 열림
        /// </summary>
        private void cbxCondition_DropDown(object sender, EventArgs e)//조건문 리스트 채워 넣는 Event Delegate
        {
            try
            {
                //현재 동작 타입 조건문 일 때 Rule 조건 리스트 갱신
                try
                {
                    Type[] types = OptionManager.Instance.GetCurrentConditionTypes;

                    // Each current condition type is instantiated once for the filter and twice
                    // more for a listed entry, only to read Target and Name by reflection. Only
                    // types whose Target passes ARule.TargetCheck against m_RuleDest are listed,
                    // each as "[" + target text + "]" + Name.
                    // cbxCondition_SelectionChangeCommitted later recovers the Name from this
                    // text.
                    cbxCondition.DataSource = types.Where(s => ARule.TargetCheck((EnumFunctionTarget)s.GetProperty("Target").GetValue(Activator.CreateInstance(s), null), m_RuleDest))
                                                   .Select(x => "[" + ARuleFunction.TargetToString((EnumFunctionTarget)x.GetProperty("Target").GetValue(Activator.CreateInstance(x), null)) + "]" + (x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null))).ToList();
                }
                catch
                {
                    //목록 구성 실패 시 비움
                    cbxCondition.DataSource = null;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 조건문 그리드뷰 항목 선택
        /// </summary>
        private void cbxCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                //타입 인스턴스 생성
                ICondition instance;

                // Opens MakeRuleForm in create mode for the chosen type, unless it is already
                // visible. The type name is the entry text after the last function-end character,
                // with spaces removed, and it is matched against each type's Name ignoring case
                // and spaces. If nothing matches, CreateInstance receives null and throws, and the
                // catch leaves MakeRuleForm closed.
                if (!MakeRuleForm.Instance.Visible)
                {
                    //변수 초기화
                    MakeRuleForm.Instance.SetNull();

                    //콤보박스 값 - > 키 형태 변환
                    string selected = cbxCondition.SelectedItem.ToString().Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar"))).LastOrDefault().Replace(" ", "");

                    instance = Activator.CreateInstance(OptionManager.Instance.GetCurrentConditionTypes.Where(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null).ToString().Replace(" ", "").ToLower() == selected.ToLower()).FirstOrDefault()) as ICondition;

                    MakeRuleForm.Instance.RuleItem = instance;
                    MakeRuleForm.Instance.Owner = this;
                    MakeRuleForm.Instance.CRUDType = EnumCRUDType.Create;
                    MakeRuleForm.Instance.btnOK.Text = ResourceManager.GetString("Tool.Display.Rule.ConditionCreation");
                    // RuleItem, Owner, CRUDType and the OK text are all set before ResourceSetting
                    // and Show, so MakeRuleForm is fully configured before it appears.
                    MakeRuleForm.Instance.ResourceSetting();
                    MakeRuleForm.Instance.Show();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 스크립터 텍스트 변경 ( 문법 강조 실행 )
        /// </summary>
        private void fsSyntaxTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Repainting and reparsing both depend on KeyEventFlag. KeyDown and Click set it;
            // Leave and tab validation clear it. When LogicRender assigns Text while the flag is
            // off, the text it just produced is not parsed back into the tree.
            try
            {
                //문법 강조 실행 ( 키 이벤트시만 실행 )
                if (KeyEventFlag)
                {
                    SyntaxColorApply();
                }

                //입력 내용 대입 ( 트리 에러시 취소 되어 있도록 )
                try
                {
                    // Rebuilds the tree from the text on each qualifying change. On a parse error
                    // the root's children have already been cleared, so the tree keeps only the
                    // nodes added before the error; the exception is dropped here and reported
                    // later by tabRule_Selecting.
                    if(KeyEventFlag)
                        GetFSTreeNodeFromLogic(stbxRuleScriptor.Text);
                }
                catch
                {
                    return;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 스크립터 키 다운 이벤트
        /// </summary>
        private void stbxRuleScriptor_KeyDown(object sender, KeyEventArgs e)
        {
            // Key code 229 is what Windows reports while an input method editor is composing.
            // Repainting and reparsing are off during composition, and any other key turns them
            // back on for the TextChanged that follows.
            try
            {
                //한글 쓸경우 229내려옴
                if (e.KeyValue == 229)
                {
                    KeyEventFlag = false;
                }
                else
                {
                    KeyEventFlag = true;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 스크립터 클릭 이벤트
        /// </summary>
        private void stbxRuleScriptor_Click(object sender, EventArgs e)
        {
            try
            {
                // A click into the scripter also turns reparsing on, so text changed after the
                // click is parsed even when no key press came first.
                KeyEventFlag = true;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 스크립터 포커스 아웃 이벤트
        /// </summary>
        private void stbxRuleScriptor_Leave(object sender, EventArgs e)
        {
            // When focus leaves the scripter the text is parsed one last time regardless of
            // KeyEventFlag, so the tree matches the text. Errors are ignored here and left for
            // tabRule_Selecting to report, and the flag is then cleared.
            try
            {
                //입력 내용 대입 ( 트리 에러시 취소 되어 있도록 )
                try
                {
                    GetFSTreeNodeFromLogic(stbxRuleScriptor.Text);
                }
                catch
                {
                }

                KeyEventFlag = false;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 조건 설정에서 취소 클릭
        /// </summary>
        private void btnCancelInCondition_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without saving. Nothing entered is kept, because the next Instance access
                // builds a new form.
                this.Close();
                m_Instance = null;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 뒤로 클릭 ( 조건문 설정에서 )
        /// </summary>
        private void btnBackToDest_Click(object sender, EventArgs e)
        {
            try
            {
                // Lowering SelectedIndex fires Selecting, so even a step back re-runs the rule
                // name check and can be cancelled by it.
                tabRule.SelectedIndex -= 1;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 다음 버튼 클릭 ( 조건문 설정에서 )
        /// </summary>
        private void btnToAction_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving to the action page triggers the full condition validation in
                // tabRule_Selecting.
                tabRule.SelectedIndex += 1;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 조건 항목 삭제 클릭 ( 조건문 설정에서 )
        /// </summary>
        private void btnConditionDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The root itself cannot be deleted. Deleting the last of several siblings first
                // clears the operator of the sibling before it, which no longer has a following
                // node, and moves index back by one. Trace with siblings A, B, C: deleting C
                // clears B's operator and selects B; deleting B selects C, now at index 1;
                // deleting an only child empties the parent and selects the parent.
                if (trvCondition.SelectedNode != null &&
                    trvCondition.SelectedNode != trvCondition.Nodes[0])
                {
                    //현재 항목 부모 노드 저장
                    TreeNode parent = trvCondition.SelectedNode.Parent;

                    //현재 항목 인덱스 저장
                    int index = trvCondition.SelectedNode.Index;

                    //하위 노드 삭제 여부 확인
                    if (trvCondition.SelectedNode.Nodes.Count > 0)
                    {
                        // A node with children, meaning a group, is removed together with all of
                        // them, so the user must confirm first. No leaves the tree unchanged.
                        var msg = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Warning.RuleOption.SelectedNodeTreeDelete"), EnumButtonType.YesNo);

                        if (msg == DialogResult.No)
                        {
                            return;
                        }
                    }

                    //삭제 전 논리 연산자 동기화
                    if (trvCondition.SelectedNode.NextNode == null && trvCondition.SelectedNode.PrevNode != null) //선택된 노드의 다음 노드가 없고 이전 노드가 있다면
                    {
                        (trvCondition.SelectedNode.PrevNode as FSTreeNode).LogicString = string.Empty;//이전 항목 앞 논리 연산자 제거.
                        index--;
                    }
                    
                    //현재 항목 제거
                    trvCondition.SelectedNode.Remove();
                    
                    //논리 연산자 재작성 및 재정렬
                    LogicRender();

                    //선택 노드 설정
                    if (parent.Nodes.Count > 0)
                    {
                        trvCondition.SelectedNode = parent.Nodes[index];
                    }
                    else
                    {
                        trvCondition.SelectedNode = parent;
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 조건 항목 아래로 이동
        /// </summary>
        private void btnConditionDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Swaps the selected node with its next sibling in the same parent, then swaps
                // their operator strings back, so each position keeps its operator. With "A and,
                // B" (B last, no operator), moving A down gives "B and, A", with A last and
                // carrying no operator. The root has no next sibling, so it never passes this
                // test.
                if (trvCondition.SelectedNode != null &&            //선택된 노드가 공백이 아니면서
                    trvCondition.SelectedNode.NextNode != null) //아래 노드가 있을 시
                {
                    TreeNodeCollection rootNode = trvCondition.SelectedNode.Parent.Nodes;   //rootNode
                    FSTreeNode nextNode = trvCondition.SelectedNode.NextNode as FSTreeNode; //변경할 노드
                    FSTreeNode selectedNode = trvCondition.SelectedNode as FSTreeNode;      //이동할 노드

                    string nextString = nextNode.LogicString;
                    string selectString = selectedNode.LogicString;

                    int index = trvCondition.SelectedNode.Index;

                    //현재 변환할 노드를 저장
                    TreeNode temp = rootNode[index + 1];

                    //이전 노드로 이동
                    rootNode.RemoveAt(index + 1);
                    // Removing the next node and inserting it at the selected index puts it in
                    // front of the selected node. The selected node itself is never removed, so it
                    // stays selected.
                    rootNode.Insert(index, temp);

                    //AndOR을 이동 이전것을 적용 => Insert()로 인해 이동된 노드의 AndOR이 적용되어있기 때문에
                    (rootNode[index] as FSTreeNode).LogicString = selectString;
                    selectedNode.LogicString = nextString;

                    //논리 연산자 재작성 및 재정렬
                    LogicRender();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 조건 항목 위로 이동
        /// </summary>
        private void btnConditionUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of the down move. With siblings A, B and B selected, A is removed and
                // reinserted after B, giving B, A. B then takes A's former operator and A takes
                // B's, so the first position keeps the operator it had.
                if (trvCondition.SelectedNode != null &&        //선택된 노드가 공백이 아니면서
                    trvCondition.SelectedNode.PrevNode != null) //이전 노드가 있을 시
                {
                    TreeNodeCollection rootNode = trvCondition.SelectedNode.Parent.Nodes;   //rootNode
                    FSTreeNode prevNode = trvCondition.SelectedNode.PrevNode as FSTreeNode; //변경할 노드
                    FSTreeNode selectedNode = trvCondition.SelectedNode as FSTreeNode;      //이동할 노드
                    
                    string prevString = prevNode.LogicString;
                    string selectString = selectedNode.LogicString;
                    
                    int index = trvCondition.SelectedNode.Index;

                    //변환할 노드를 저장
                    TreeNode temp = rootNode[index - 1];

                    //이전 노드로 이동
                    rootNode.RemoveAt(index - 1);
                    // After RemoveAt(index - 1) the selected node sits at index - 1, so inserting
                    // at index places the former previous node right after it.
                    rootNode.Insert(index , temp);

                    //AndOR을 이동 이전것을 적용 => Insert()로 인해 이동된 노드의 AndOR이 적용되어있기 때문에
                    (rootNode[index] as FSTreeNode).LogicString = selectString;
                    selectedNode.LogicString = prevString;

                    //논리 연산자 재작성 및 재정렬
                    LogicRender();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 그룹 추가 클릭
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds an empty group as the last child of the selected group, or else of the
                // selected item's parent, or else of the root. The new group gets no operator. The
                // sibling before it gets the operator currently chosen in cbxAndOr: with child A
                // present and AND chosen, A gets splitter + AND and the group follows it.
                TreeNode selected = trvCondition.SelectedNode;
                FSTreeNode newFSTreeNode = new FSTreeNode();
                newFSTreeNode.ImageIndex = 0;

                // A group is recognized only by the first character of its Name being the group
                // token. The post-incremented counter keeps names apart: token + "0", then token +
                // "1", and so on. Groups rebuilt by the parser carry the bare token, which
                // isGroupNode also accepts.
                newFSTreeNode.Name = Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.NodeGroupToken")).ToString() + (GroupCount++);
                newFSTreeNode.Text = string.Empty;

                //새로운 노드 삽입
                if (selected != null)
                {
                    if (isGroupNode(selected))
                    {
                        selected.Nodes.Add(newFSTreeNode);
                        selected.ExpandAll();
                    }
                    else if (selected.Parent != null)
                    {
                        TreeNode parent = selected.Parent;
                        parent.Nodes.Add(newFSTreeNode);
                        parent.ExpandAll();
                    }
                    else
                    {
                        // A selected node with no parent is the root, and here it becomes the
                        // target when isGroupNode did not already match it.
                        trvCondition.Nodes[0].Nodes.Add(newFSTreeNode);
                        trvCondition.Nodes[0].ExpandAll();
                    }
                }
                else
                {
                    trvCondition.Nodes[0].Nodes.Add(newFSTreeNode);
                    trvCondition.Nodes[0].ExpandAll();
                }

                //이전 노드가 있을 경우 복제
                if (newFSTreeNode.PrevNode != null)
                {
                    (newFSTreeNode.PrevNode as FSTreeNode).LogicString = ResourceManager.GetString("Tool.Display.Rule.SplitorChar") + cbxAndOr.SelectedItem.ToString();
                }

                //논리 연산자 재작성 및 재정렬
                LogicRender();
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 논리 역산자 선택 변경 ( And, Or )
        /// </summary>
        private void cbxAndOr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a non-root node with a following sibling takes an operator, because the
                // operator joins it to that next node. With the last node or the root selected,
                // the tree is not changed, and the choice only affects nodes added or edited
                // later. The constructor's SelectedIndex = 0 also lands here with no node selected
                // and has no effect.
                if (trvCondition.SelectedNode != trvCondition.Nodes[0] &&   //루트노드가 아니면서
                    trvCondition.SelectedNode != null &&                    //노드가 있으면서
                    trvCondition.SelectedNode.NextNode != null) //아래 노드가 있을 시
                {
                    (trvCondition.SelectedNode as FSTreeNode).LogicString = ResourceManager.GetString("Tool.Display.Rule.SplitorChar") + cbxAndOr.SelectedItem.ToString();

                    //논리 연산자 재작성 및 재정렬
                    LogicRender();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 트리 뷰 아이템 선택시
        /// </summary>
        private void trvCondition_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Copying ImageIndex into SelectedImageIndex keeps the group or item icon when the
                // node is selected, instead of the tree's default selected image.
                e.Node.SelectedImageIndex = e.Node.ImageIndex;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 조건문 트리뷰 더블 클릭
        /// </summary>
        private void trvCondition_DoubleClick(object sender, EventArgs e)
        {
            // Opens MakeRuleForm in modify mode for the selected item node; group nodes and an
            // empty tree are ignored. The type name is the part of Key before the first
            // function-start character, matched exactly (case and spaces count) against each
            // current type's Name. An unknown name gives index -1, the indexer throws, and the
            // catch shows the logic error tooltip under the scripter.
            try
            {
                //메이크폼 짜기
                if (!MakeRuleForm.Instance.Visible
                    && trvCondition.Nodes[0].Nodes.Count > 0
                    && trvCondition.SelectedNode != null)
                {
                    FSTreeNode selected = trvCondition.SelectedNode as FSTreeNode;

                    if (!isGroupNode(selected))
                    {
                        //변수 초기화
                        MakeRuleForm.Instance.SetNull();

                        string key = selected.Key;
                        string value = selected.Value;

                        //인스턴스화
                        string instancekey = key.Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"))).FirstOrDefault();

                        int index = OptionManager.Instance.GetCurrentConditionTypes.Select(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null)).ToList().IndexOf(instancekey);

                        ACondition instance = Activator.CreateInstance(OptionManager.Instance.GetCurrentConditionTypes[index]) as ACondition;
                        // The stored Key and Value go to the new instance, and MakeControlValue
                        // receives the function start and end characters plus "," as the argument
                        // separator. All the modify paths in this form pass the same three
                        // characters.
                        instance.Key = new FKeyValuePair<string, string>(key, value);
                        instance.MakeControlValue(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar")),
                                                  Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar")),
                                                  ',');

                        MakeRuleForm.Instance.RuleItem = instance;
                        MakeRuleForm.Instance.FormTopText = instance.Name;
                        MakeRuleForm.Instance.Owner = this;
                        MakeRuleForm.Instance.CRUDType = EnumCRUDType.Modify;
                        MakeRuleForm.Instance.btnOK.Text = ResourceManager.GetString("Tool.Display.Common.Modified");//수정
                        // Disabling this form keeps the tree from being changed while MakeRuleForm
                        // edits the selected item.
                        this.Enabled = false;
                        MakeRuleForm.Instance.ResourceSetting();
                        MakeRuleForm.Instance.Show();
                    }
                }
            }
            catch
            {
                MessageHelper.Instance.RemoveToolTip();
                MessageHelper.Instance.ToolTipMessage(stbxRuleScriptor, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.ConditionLogicError"), 3000, new Point(0, -40));
            }
        }

        /// <summary>
        /// 조건문 트리노드 수정 클릭
        /// </summary>
        private void btnConditionModify_Click(object sender, EventArgs e)
        {
            // Repeats trvCondition_DoubleClick step for step, started from the modify button
            // instead, including the same tooltip on failure.
            try
            {
                //메이크폼 짜기
                if (!MakeRuleForm.Instance.Visible
                    && trvCondition.Nodes[0].Nodes.Count > 0
                    && trvCondition.SelectedNode != null)
                {
                    FSTreeNode selected = trvCondition.SelectedNode as FSTreeNode;

                    if (!isGroupNode(selected))
                    {
                        //변수 초기화
                        MakeRuleForm.Instance.SetNull();

                        string key = selected.Key;
                        string value = selected.Value;

                        //인스턴스화
                        string instancekey = key.Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"))).FirstOrDefault();

                        int index = OptionManager.Instance.GetCurrentConditionTypes.Select(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null)).ToList().IndexOf(instancekey);

                        ACondition instance = Activator.CreateInstance(OptionManager.Instance.GetCurrentConditionTypes[index]) as ACondition;
                        instance.Key = new FKeyValuePair<string, string>(key, value);
                        instance.MakeControlValue(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar")),
                                                  Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar")),
                                                  ',');

                        MakeRuleForm.Instance.RuleItem = instance;
                        MakeRuleForm.Instance.FormTopText = instance.Name;
                        MakeRuleForm.Instance.Owner = this;
                        MakeRuleForm.Instance.CRUDType = EnumCRUDType.Modify;
                        MakeRuleForm.Instance.btnOK.Text = ResourceManager.GetString("Tool.Display.Common.Modified");//수정
                        this.Enabled = false;
                        MakeRuleForm.Instance.ResourceSetting();
                        MakeRuleForm.Instance.Show();
                    }
                }
            }
            catch
            {
                MessageHelper.Instance.RemoveToolTip();
                MessageHelper.Instance.ToolTipMessage(stbxRuleScriptor, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.ConditionLogicError"), 3000, new Point(0, -40));
            }
        }

        /// <summary>
        /// 액션문 리스트박스 더블클릭 ( 수정 )
        /// </summary>
        private void lbxAction_DoubleClick(object sender, EventArgs e)
        {
            // Action entries live in two parallel lists: lbxAction.Items holds each key text, and
            // lbxAction.Tag holds a List<string> of values at the same indexes. The type name is
            // the key text before the first function-start character, matched exactly against the
            // current action types' Names. No match makes the indexer throw, and the handler exits
            // silently.
            try
            {
                if (!MakeRuleForm.Instance.Visible
                    && lbxAction.SelectedItem != null)
                {
                    MakeRuleForm.Instance.SetNull();

                    //튜플 인스턴스화
                    string[] ary = lbxAction.SelectedItem.ToString().Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar")));

                    string name = ary.FirstOrDefault();

                    int index = OptionManager.Instance.GetCurrentActionTypes.Select(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null)).ToList().IndexOf(name);

                    AAction instance = Activator.CreateInstance(OptionManager.Instance.GetCurrentActionTypes[index]) as AAction;

                    // IndexOf returns the first equal entry, so if two key texts are identical the
                    // value of the first one is used. btnFinish_Click rejects such duplicates
                    // before saving.
                    int seletedIndex = lbxAction.Items.IndexOf(lbxAction.SelectedItem);

                    instance.Key = new FKeyValuePair<string, string>(lbxAction.SelectedItem.ToString(), (lbxAction.Tag as List<string>)[seletedIndex].ToString());
                    instance.MakeControlValue(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar")),
                                              Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar")),
                                              ',');

                    MakeRuleForm.Instance.RuleItem = instance;
                    MakeRuleForm.Instance.FormTopText = instance.Name;
                    MakeRuleForm.Instance.Owner = this;
                    MakeRuleForm.Instance.CRUDType = EnumCRUDType.Modify;
                    MakeRuleForm.Instance.btnOK.Text = ResourceManager.GetString("Tool.Display.Common.Modified");//수정
                    this.Enabled = false;
                    MakeRuleForm.Instance.ResourceSetting();
                    MakeRuleForm.Instance.Show();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 액션 항목 위로 이동 버튼 클릭
        /// </summary>
        private void btnActionUp_Click(object sender, EventArgs e)
        {
            // Moves the selected action up one place, swapping the values in the Tag list first
            // and then the items, so both lists stay aligned. With [A, B] and B selected, Tag
            // becomes [vB, vA], Items becomes [B, A], and B stays selected at index 0. The first
            // entry cannot move up.
            try
            {
                //리스트 목록 아이템 선택 시 이벤트
                if (lbxAction.SelectedItem != null &&           //선택된 항목이 있고
                    lbxAction.SelectedIndex > 0)                //리스트 박스 인덱스가 0보다 클 때
                {
                    object selected = lbxAction.SelectedItem;                                       //선택된 항목
                    int index = lbxAction.SelectedIndex;                                            //현재 선택 인덱스
                    string tagString = (lbxAction.Tag as List<string>)[index].ToString();           //선택된 항목 교체 전 문자
                    (lbxAction.Tag as List<string>)[index] = (lbxAction.Tag as List<string>)[index - 1].ToString(); //선택된 항목에 이전 항목 대입
                    (lbxAction.Tag as List<string>)[index - 1] = tagString;

                    lbxAction.Items.RemoveAt(index);          //선택한 항목 삭제
                    lbxAction.Items.Insert(index - 1, selected);    //선택한 항목을 선택한 항목의 위로 삽입
                    lbxAction.SelectedIndex = index - 1;      //선택한 항목을 위로 설정
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 액션 항목 아래로 이동 버튼 클릭
        /// </summary>
        private void btnActionDown_Click(object sender, EventArgs e)
        {
            // Mirror of btnActionUp_Click. The last entry cannot move down; with [A, B] and A
            // selected the result is [B, A], with A selected at index 1.
            try
            {
                //리스트 목록 아이템 선택 시 이벤트
                if (lbxAction.SelectedItem != null &&                   //선택된 항목이 있고
                    lbxAction.SelectedIndex < lbxAction.Items.Count - 1)//리스트 박스 인덱스가 총 항목 수 - 1보다 작을 때
                {
                    object selected = lbxAction.SelectedItem;                               //선택된 항목
                    int index = lbxAction.SelectedIndex;                                    //현재 선택 인덱스
                    string tagString = (lbxAction.Tag as List<string>)[index].ToString();   //선택된 항목 교체 전 문자
                    (lbxAction.Tag as List<string>)[index] = (lbxAction.Tag as List<string>)[index + 1].ToString(); //선택된 항목에 다음 항목 대입
                    (lbxAction.Tag as List<string>)[index + 1] = tagString;

                    lbxAction.Items.RemoveAt(index);          //선택한 항목 삭제
                    lbxAction.Items.Insert(index + 1, selected);    //선택한 항목을 선택한 항목의 아래로 삽입
                    lbxAction.SelectedIndex = index + 1;      //선택한 항목을 아래로 설정
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 액션문 설정에서 취소 버튼 클릭
        /// </summary>
        private void btnCancelInAction_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
                m_Instance = null;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 액션문 항목 수정 클릭
        /// </summary>
        private void btnActionModify_Click(object sender, EventArgs e)
        {
            // Repeats lbxAction_DoubleClick for the modify button, with the same parallel-list
            // lookup and the same silent exit on failure.
            try
            {
                //선택 항목 수정
                if (!MakeRuleForm.Instance.Visible
                    && lbxAction.SelectedItem != null)
                {
                    MakeRuleForm.Instance.SetNull();

                    //튜플 인스턴스화
                    string[] ary = lbxAction.SelectedItem.ToString().Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar")));

                    string name = ary.FirstOrDefault();

                    int index = OptionManager.Instance.GetCurrentActionTypes.Select(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null)).ToList().IndexOf(name);

                    AAction instance = Activator.CreateInstance(OptionManager.Instance.GetCurrentActionTypes[index]) as AAction;

                    int seletedIndex = lbxAction.Items.IndexOf(lbxAction.SelectedItem);

                    instance.Key = new FKeyValuePair<string, string>(lbxAction.SelectedItem.ToString(), (lbxAction.Tag as List<string>)[seletedIndex].ToString());
                    instance.MakeControlValue(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar")),
                                              Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar")),
                                              ',');

                    MakeRuleForm.Instance.RuleItem = instance;
                    MakeRuleForm.Instance.FormTopText = instance.Name;
                    MakeRuleForm.Instance.Owner = this;
                    MakeRuleForm.Instance.CRUDType = EnumCRUDType.Modify;
                    MakeRuleForm.Instance.btnOK.Text = ResourceManager.GetString("Tool.Display.Common.Modified");//수정
                    this.Enabled = false;
                    MakeRuleForm.Instance.ResourceSetting();
                    MakeRuleForm.Instance.Show();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 마침 버튼 클릭
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Validates the action page, builds a RuleIO from the tree, the script text and the
            // action list, stores it, and closes. Each failed check shows a tooltip and returns
            // with the form still open. Any exception is swallowed, and the form also stays open.
            try
            {
                //해당 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                #region ::유효성 검사

                // An empty condition tree also moves back one page. That step passes through
                // tabRule_Selecting, which only re-checks the name because the target is page 1.
                if (trvCondition.Nodes[0].Nodes.Count == 0)//- 조건문이 아무 값도 들어가있지 않을 떼
                {
                    tabRule.SelectedIndex -= 1;
                    MessageHelper.Instance.ToolTipMessage(trvCondition, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.ConditionItemEmpty"), 3000, new Point(0, -40));
                    return;
                }
                else if (lbxAction.Items.Count == 0)//- 액션문이 아무 값도 들어가있지 않을 때
                {
                    MessageHelper.Instance.ToolTipMessage(lbxAction, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.ActionItemEmpty"), 3000, new Point(0, -40));
                    return;
                }
                else
                {
                    List<string> dup = new List<string>();

                    foreach (var item in lbxAction.Items)
                    {
                        dup.Add(item.ToString());
                    }

                    // Action key texts must be unique. Two equal texts are rejected even when
                    // their values in the Tag list differ.
                    if (dup.Distinct().Count() != dup.Count)
                    {
                        MessageHelper.Instance.ToolTipMessage(lbxAction, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.ActionItemDuplicated"), 3000, new Point(0, -40));
                        return;
                    }

                    //액션문 로직 검사
                    if (!ActionKeyCheck())
                    {
                        MessageHelper.Instance.ToolTipMessage(lbxAction, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.ActionLogicError"), 3000, new Point(0, -40));
                        return;
                    }
                }

                #endregion

                #region ::입력 내용 대입


                // Both target choices build a RuleIO. The target itself travels in DestType, taken
                // from m_RuleDest, which tabRule_Selecting set on the way to this page.
                RuleIO rule = null;
                if (rboIOType.Checked)
                {
                    rule = new RuleIO();
                }
                else if (rboScript.Checked)
                {
                    rule = new RuleIO();
                }
                rule.DestType = m_RuleDest;

                rule.RuleName = txtRuleName.Text;

                //조건문 저장
                MakeConditionList();

                //액션문 저장
                MakeActionList();

                // ModifyCheck returns true when nothing changed, so this block runs only for an
                // edited rule whose name, item counts or keys differ from the loaded ones. It
                // compares the lists that MakeConditionList and MakeActionList just rebuilt, so
                // those two calls must come first.
                if (CRUDType == EnumCRUDType.Modify && !ModifyCheck())
                {
                    // Owner is used as a WorkForm here, and that WorkForm's own Owner is taken as
                    // the main form, whose panels are changed further down.
                    var owner = Owner.Owner as MainForm;

                    IWork IsRuleState = null;

                    // The work is looked up by name only when the owning WorkForm is modifying an
                    // existing work. For a new work IsRuleState stays null, and nothing below is
                    // asked or reset.
                    if ((Owner as WorkForm).CRUDType == EnumCRUDType.Modify)
                    {
                        IsRuleState = WorkManager.Instance.WorkSelect((Owner as WorkForm).UpdateWorkName);
                    }

                    if (IsCheckedRule && IsRuleState != null && IsRuleState.WorkState != EnumWorkState.Standby)
                    {
                        // A work that is not in Standby is reset only after confirmation. No
                        // returns before anything is stored, leaving the form open with the edits.
                        var msg = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Information.Work.RuleModifyCancel"), EnumButtonType.YesNo);

                        if (msg == DialogResult.No)
                        {
                            return;
                        }
                    }

                    if (IsCheckedRule && IsRuleState != null)
                    {
                        // The work is put into Standby and re-initialized, the main form's split
                        // panels are switched to a fixed layout, and DisplayStart is called on the
                        // main form.
                        IsRuleState.WorkState = EnumWorkState.Standby;

                        IsRuleState.Init();

                        owner.fsSptDefaultTop.Panel1Collapsed = true;
                        owner.fsSptDefaultPage.Panel1Collapsed = false;
                        owner.fsSptStateTop.Panel1Collapsed = true;
                        owner.fsSptStatePage.Panel1Collapsed = false;
                        owner.fsSptResultPage.Panel1Collapsed = true;
                        owner.fsSptResultTop.Panel1Collapsed = false;

                        owner.DisplayStart();
                    }
                }


                //조건 리스트 대입
                rule.RuleConditionList = RuleConditionList.ToList();

                //액션 리스트 대입
                rule.RuleActionList = RuleActionList.ToList();

                //조건문 로직 표현 설정
                string tLogic = LogicValue;
                // The condition is saved in two forms. ConditionDisplayLogicString keeps
                // LogicValue as shown, with words and line breaks, and InitFormModify later
                // rebuilds the tree from it. ConditionLogicString is the compact symbol form built
                // below.
                string FunctionStart = ResourceManager.GetString("Tool.Display.Rule.GroupStartChar");
                string FunctionEnd = ResourceManager.GetString("Tool.Display.Rule.GroupEndChar");
                string And = ResourceManager.GetString("Tool.Display.Common.AndString");
                string Or = ResourceManager.GetString("Tool.Display.Common.OrString");
                string and = ResourceManager.GetString("Tool.Display.Rule.AndChar");
                string or = ResourceManager.GetString("Tool.Display.Rule.OrChar");

                //로직 표현값 대입, 로직 표현 형태 변환
                rule.ConditionDisplayLogicString = tLogic;

                // '\n', '\t' 제거
                tLogic = tLogic.Replace("\n", "");
                tLogic = tLogic.Replace("\t", "");

                //And와 Or 문자열을 기호로 치환
                tLogic = tLogic.Replace(And, and);
                // The AND and OR words become their single-character symbols. The comparisons
                // below treat each symbol as a one-character string.
                tLogic = tLogic.Replace(Or, or);

                // Repeats until no operator touches a group boundary, no group is empty and no two
                // operators are adjacent, since removing one pair can create another. With [a]/[o]
                // for the symbols and [s]/[e] for the group characters, X[a][s][a][e][o]Y becomes
                // X[a][s][e][o]Y, then X[a][o]Y, then X[a]Y. Where two operators meet, the first
                // one is kept.
                while (tLogic.Contains(and + FunctionEnd)
                    || tLogic.Contains(or + FunctionEnd)
                    || tLogic.Contains(FunctionStart + and)
                    || tLogic.Contains(FunctionStart + or)
                    || tLogic.Contains(FunctionStart + FunctionEnd)
                    || tLogic.Contains(and + or)
                    || tLogic.Contains(or + and)
                    || tLogic.Contains(and + and)
                    || tLogic.Contains(or + or))
                {
                    tLogic = tLogic.Replace(and + FunctionEnd, FunctionEnd);
                    tLogic = tLogic.Replace(or + FunctionEnd, FunctionEnd);
                    tLogic = tLogic.Replace(FunctionStart + and, FunctionStart);
                    tLogic = tLogic.Replace(FunctionStart + or, FunctionStart);
                    tLogic = tLogic.Replace(FunctionStart + FunctionEnd, "");
                    tLogic = tLogic.Replace(and + or, and);
                    tLogic = tLogic.Replace(or + and, or);
                    tLogic = tLogic.Replace(and + and, and);
                    tLogic = tLogic.Replace(or + or, or);
                }

                // A leftover operator at either end is dropped, so [a]X[o]Y[a] ends as X[o]Y. The
                // result is then wrapped in literal parentheses, whatever the group characters
                // are.
                if (tLogic[tLogic.Length - 1].ToString() == and || tLogic[tLogic.Length - 1].ToString() == or)
                {
                    tLogic = tLogic.Remove(tLogic.Length - 1);
                }

                if (tLogic[0].ToString() == and || tLogic[0].ToString() == or)
                {
                    tLogic = tLogic.Remove(0, 1);
                }

                rule.ConditionLogicString = string.Format("({0})", tLogic);

                #endregion

                // A new rule goes to RuleManager when the WorkForm owner is creating a work. When
                // the owner is modifying a work, the rule is appended to that work's WorkRuleList,
                // which is created if missing. In both cases its name is added to the owner's
                // checked list; without a WorkForm owner the rule goes to RuleManager.
                if (CRUDType == EnumCRUDType.Create)
                {
                    if (Owner is WorkForm)
                    {
                        if ((Owner as WorkForm).CRUDType == EnumCRUDType.Create)
                        {
                            //<룰리스트> 룰 추가
                            RuleManager.Instance.RuleAdd(rule);
                        }
                        else if ((Owner as WorkForm).CRUDType == EnumCRUDType.Modify)
                        {
                            if (UpdateWork.WorkRuleList == null)
                            {
                                UpdateWork.WorkRuleList = new List<ARule>();
                            }

                            UpdateWork.WorkRuleList.Add(rule);
                        }

                        ((Owner as WorkForm).clbxRuleList as CheckedListBox).Items.Add(rule.RuleName);
                    }
                    else
                    {
                        //<룰리스트> 룰 추가
                        RuleManager.Instance.RuleAdd(rule);
                    }

                    //Log 기록
                    if (Taltero.FS2012.Common.OptionManager.Instance.LogEnabled)
                    {
                        // The log entry uses a fixed work name together with the rule name from
                        // the text box.
                        LogManager.WriteLog(LogType.FILE_LOG,
                                            ResourceManager.GetString("Tool.Information.LogViewer.RuleAdded"),
                                            string.Format("WorkName={0},RuleName={1}", "FX-Sync", txtRuleName.Text));
                    }
                }
                else if (CRUDType == EnumCRUDType.Modify)
                {
                    // For an edited rule, the entry named UpdateRuleName is replaced in place, and
                    // the old rule's IsChecked is kept when that entry is found. UpdateRuleIndex,
                    // taken from the WorkForm's selected line at load time, picks which
                    // checked-list line gets the new name.
                    if (Owner is WorkForm)
                    {
                        if ((Owner as WorkForm).CRUDType == EnumCRUDType.Create)
                        {
                            try
                            {
                                var query = RuleManager.Instance.RuleList;
                                var instance = query.Where(x => x.RuleName == UpdateRuleName).FirstOrDefault();
                                rule.IsChecked = instance == null ? rule.IsChecked : instance.IsChecked;
                            }
                            catch { }

                            RuleManager.Instance.RuleList[RuleManager.Instance.RuleList.Select(x => x.RuleName).ToList().IndexOf(UpdateRuleName)] = rule;
                        }
                        else if ((Owner as WorkForm).CRUDType == EnumCRUDType.Modify)
                        {
                            try
                            {
                                var query = UpdateWork.WorkRuleList;
                                var instance = query.Where(x => x.RuleName == UpdateRuleName).FirstOrDefault();
                                rule.IsChecked = instance == null ? rule.IsChecked : instance.IsChecked;
                            } 
                            catch { }

                            UpdateWork.WorkRuleList[UpdateWork.WorkRuleList.Select(x => x.RuleName).ToList().IndexOf(UpdateRuleName)] = rule;
                        }

                        ((Owner as WorkForm).clbxRuleList as CheckedListBox).Items[UpdateRuleIndex] = rule.RuleName;
                    }

                    //Log 기록
                    if (Taltero.FS2012.Common.OptionManager.Instance.LogEnabled)
                    {
                        LogManager.WriteLog(LogType.FILE_LOG,
                                            ResourceManager.GetString("Tool.Information.LogViewer.RuleModified"),
                                            string.Format("WorkName={0},RuleName={1}", "FX-Sync", txtRuleName.Text));
                    }
                }

                // The rule was given copies made by ToList above, so clearing the form's lists
                // here does not empty the stored rule's lists.
                RuleConditionList.Clear();
                RuleActionList.Clear();

                // 통합 DB 적용
                RuleManager.Instance.SetRuleFile(null, null);

                //이벤트 핸들러 언 리젠
                tabRule.Selecting -= tabRule_Selecting;

                // Selecting was detached just before, so closing does not trigger validation.
                // Clearing m_Instance afterwards lets the next Instance access build a new form.
                Close();
                m_Instance = null;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 뒤로 클릭 ( 액션 설정 페이지에서 )
        /// </summary>
        private void btnBackToCondition_Click(object sender, EventArgs e)
        {
            try
            {
                // Going back to the condition page passes through tabRule_Selecting, where only
                // the name check runs because the target index is 1.
                tabRule.SelectedIndex -= 1;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 액션문 콤보박스 항목 열림
        /// </summary>
        private void cbxAction_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Builds the "[target]Name" entries for action types whose Target passes
                // ARule.TargetCheck against m_RuleDest, in the same way as cbxCondition_DropDown.
                // Any failure empties the list.
                Type[] types = OptionManager.Instance.GetCurrentActionTypes;

                cbxAction.DataSource = types.Where(s => ARule.TargetCheck((EnumFunctionTarget)s.GetProperty("Target").GetValue(Activator.CreateInstance(s), null), m_RuleDest))
                                            .Select(x => "[" + ARuleFunction.TargetToString((EnumFunctionTarget)x.GetProperty("Target").GetValue(Activator.CreateInstance(x), null)) + "]" + (x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null))).ToList();
            }
            catch
            {
                cbxAction.DataSource = null;
            }
        }

        private void cbxAction_DropDownClosed(object sender, EventArgs e)
        {
            // Same reset as cbxCondition_DropDownClosed: the box goes back to the prompt-only list
            // after every drop-down.
            try
            {
                //기본 리스트 반환 ==> 이 과정이 없을 시 신규 항목 추가 후, 액션문 리스트를 열 시 신규 항목이 포함되지 않는다.
                cbxAction.DataSource = new string[] { ResourceManager.GetString("Tool.Information.Rule.ActionItemSelect") }.ToList();//[선택] - 액션문이 선택되지 않았습니다.
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 액션문 콤보박스 아이템 선택
        /// </summary>
        private void cbxAction_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                //타입 인스턴스
                IAction instance;

                // Unlike the condition lookup, the name after the last function-end character is
                // compared exactly, with no space removal or case folding. An entry that matches
                // no type makes CreateInstance throw, and nothing opens. While MakeRuleForm is
                // open this form is disabled.
                if (!MakeRuleForm.Instance.Visible)
                {
                    //변수 초기화
                    MakeRuleForm.Instance.SetNull();

                    //콤보박스 값 - > 키 형태 변환
                    string selected = cbxAction.SelectedItem.ToString().Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar"))).LastOrDefault();

                    instance = Activator.CreateInstance(OptionManager.Instance.GetCurrentActionTypes.Where(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null).ToString() == selected).FirstOrDefault()) as IAction;//인스턴스화

                    MakeRuleForm.Instance.RuleItem = instance;
                    MakeRuleForm.Instance.Owner = this;
                    MakeRuleForm.Instance.CRUDType = EnumCRUDType.Create;
                    MakeRuleForm.Instance.btnOK.Text = ResourceManager.GetString("Tool.Display.Rule.ActionCreation");//추가
                    this.Enabled = false;
                    MakeRuleForm.Instance.ResourceSetting();
                    MakeRuleForm.Instance.Show();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 액션문 항목 삭제 클릭
        /// </summary>
        private void btnActionDelete_Click(object sender, EventArgs e)
        {
            // Removes the value from the Tag list and then the item, keeping both lists aligned.
            // It then selects the entry that moved into the deleted one's place, or the entry
            // before it when the last one was deleted. Deleting index 2 of three leaves two; 2 - 2
            // is not positive, so index 1 is selected. Deleting the only entry sets SelectedIndex
            // to -1, which clears the selection.
            try
            {
                //리스트 목록 아이템 선택 시 이벤트
                if (lbxAction.SelectedItem != null)             //선택된 항목이 있고
                {
                    object selected = lbxAction.SelectedItem;               //선택된 항목
                    int index = lbxAction.Items.IndexOf(selected);          //삭제하고자 하는 항목의 인덱스

                    (lbxAction.Tag as List<string>).RemoveAt(index);    //텍스트 삭제

                    lbxAction.Items.Remove(selected);                       //항목 삭제

                    //선택 후 페이지 제자리에서 삭제
                    if (lbxAction.Items.Count - index > 0)
                    {
                        lbxAction.SelectedIndex = index;
                    }
                    else
                    {
                        lbxAction.SelectedIndex = index - 1;
                    }
                }
            }
            catch
            {
                return;
            }
        }

        #endregion

        #region ::Methods

        /// <summary>
        /// 프롭 초기화 ( 생성 )
        /// </summary>
        public void InitFormCreate()
        {
        }

        /// <summary>
        /// 프롭 초기화 ( 수정 )
        /// </summary>
        public void InitFormModify(string key)
        {
            // Loads the rule named key for editing, from UpdateWork's rule list when UpdateWork is
            // set and otherwise from RuleManager, so UpdateWork must be set or left null before
            // this call. A name that matches no rule leaves rule null, and the first access to it
            // throws to the caller, since this method has no catch.
            ARule rule = null;

            if (UpdateWork != null)
            {
                rule = UpdateWork.WorkRuleList.Where(x => x.RuleName == key).FirstOrDefault(); //Work로부터 Rule 찾기
            }
            else
            {
                rule = RuleManager.Instance.RuleList.Where(x => x.RuleName == key).FirstOrDefault(); //RuleList로부터 Rule 찾기
            }

            //Rule 속성에 따라 Dest, 이름, and/or 설정
            RadioButtonRender(rule.DestType);

            txtRuleName.Text = rule.RuleName;//Rule 이름 세팅
            UpdateRuleName = rule.RuleName;
            // Two sets of copies are kept. The Update lists are the snapshot ModifyCheck compares
            // against, and the working lists are what btnFinish_Click rebuilds and saves. ToList
            // makes each a separate list, so editing changes neither the snapshot nor the stored
            // rule.
            UpdateRuleActionList = rule.RuleActionList.ToList();
            UpdateRuleConditionList = rule.RuleConditionList.ToList();
            RuleActionList = rule.RuleActionList.ToList();
            RuleConditionList = rule.RuleConditionList.ToList();

            //Rule 인덱스 설정
            var selectedRule = WorkForm.Instance.clbxRuleList.SelectedItem;
            // The position comes from the WorkForm's currently selected line, not from key, so
            // that line must be the rule being loaded. btnFinish_Click later writes the new name
            // to this position.
            UpdateRuleIndex = (WorkForm.Instance.clbxRuleList as CheckedListBox).Items.IndexOf(selectedRule);

            //Action 관련 부분 설정
            var tag = new List<string>();
            // Each stored action's Key pair is split across the two parallel lists: Key.Key
            // becomes the visible item text, and Key.Value goes into the Tag list at the same
            // index.
            foreach (var item in rule.RuleActionList.Select(x => x.Key))
            {
                lbxAction.Items.Add(item.Key);
                tag.Add(item.Value);
            }
            lbxAction.Tag = tag;

            //조건문 로직 설정 및 트리에 반영
            GetFSTreeNodeFromLogic((rule as RuleIO).ConditionDisplayLogicString);
            // The tree is rebuilt from the stored display text, and LogicRender then writes it
            // back out, so the scripter shows text regenerated from the tree rather than the
            // stored string itself.
            LogicRender();
        }

        public void InitFormReadOnly(string key)
        {
            // Like InitFormModify, except the rule is always taken from UpdateWork, which must be
            // set, and the comparison snapshot and working lists are not filled. At the end the
            // editing controls are disabled. ValidationCheckObject skips its duplicate search in
            // Readonly mode as long as the name is unchanged.
            ARule rule = UpdateWork.WorkRuleList.Where(x => x.RuleName == key).FirstOrDefault(); //RuleList. Rule 찾기

            //Rule 속성에 따라 Dest, 이름, and/or 설정
            RadioButtonRender(rule.DestType);

            txtRuleName.Text = rule.RuleName;//Rule 이름 세팅
            UpdateRuleName = rule.RuleName;
            var selectedRule = WorkForm.Instance.clbxRuleList.SelectedItem;
            UpdateRuleIndex = (WorkForm.Instance.clbxRuleList as CheckedListBox).Items.IndexOf(selectedRule);

            //Action 관련 부분 설정
            var tag = new List<string>();
            foreach (var item in rule.RuleActionList.Select(x => x.Key))
            {
                lbxAction.Items.Add(item.Key);
                tag.Add(item.Value);
            }
            lbxAction.Tag = tag;

            //조건문 로직 설정 및 트리에 반영
            GetFSTreeNodeFromLogic((rule as RuleIO).ConditionDisplayLogicString);
            LogicRender();

            //상태
            txtRuleName.Enabled = false;
            rboIOType.Enabled = false;
            rboScript.Enabled = false;
            cbxCondition.Enabled = false;
            cbxAction.Enabled = false;
            cbxAndOr.Enabled = false;
            btnActionDelete.FEnabled = false;
            btnActionDown.FEnabled = false;
            btnActionUp.FEnabled = false;
            btnConditionDelete.FEnabled = false;
            btnConditionDown.FEnabled = false;
            btnConditionUp.FEnabled = false;
            stbxRuleScriptor.Enabled = false;
            btnAddGroup.FEnabled = false;
            // With the finish button disabled, a read-only view cannot save. The FS buttons are
            // switched off through FEnabled and the standard controls through Enabled.
            btnActionFinish.Enabled = false;
        }

        /// <summary>
        /// 라디오 버튼 속성 조정 메서드 ( 인풋 폼시와 아이템 변경시 모두 사용 )
        /// </summary>
        private void RadioButtonRender(EnumRuleDest enumRuleDest)
        {
            // Checks the button for the given target and records it as BeforeRadioButton. Setting
            // Checked in code raises no Click event, so rbo_Click and its discard prompt do not
            // run. Any other target leaves both buttons as they are.
            switch (enumRuleDest)
            {
                case EnumRuleDest.FileOnly: rboIOType.Checked = true;
                    BeforeRadioButton = rboIOType;
                    break;
                case EnumRuleDest.Script: rboScript.Checked = true;
                    BeforeRadioButton = rboScript;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// 라디오 버튼 교체시 이벤트 메서드
        /// </summary>
        private void RadioButtonChanagedCommon(object sender)
        {
            // Acts only for the button that ended up checked. When conditions or actions exist,
            // the switch asks first. Yes records the new button and empties the tree, the script
            // text (through LogicRender) and both action lists. No re-checks BeforeRadioButton,
            // which unchecks the sender. With nothing entered, the switch happens without a
            // prompt.
            FSRadioButton sndr = sender as FSRadioButton;
            if (sndr.Checked == true)
            {
                if (trvCondition.Nodes[0].Nodes.Count > 0 || lbxAction.Items.Count > 0)//- 조건문 또는 액션문에 값이 있을 때
                {
                    var result = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Information.Rule.RuleItemInitCheck"), EnumButtonType.YesNo);

                    switch (result)
                    {
                        case DialogResult.Yes:
                            BeforeRadioButton = sndr;
                            trvCondition.Nodes[0].Nodes.Clear();
                            LogicRender();
                            lbxAction.Items.Clear();
                            lbxAction.Tag = new List<string>();
                            break;
                        case DialogResult.No:
                            BeforeRadioButton.Checked = true;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 문법 강조 적용
        /// </summary>
        public void SyntaxColorApply()
        {
            // Repaints every occurrence of every custom word, matched without regard to case, in
            // that word's color and font. It does nothing unless KeyEventSyntaxFlag is set, which
            // separator keys and LogicRender do. The caret and selection are saved first and
            // restored at the end in plain black, so typing after a repaint does not continue in a
            // keyword style.
            try
            {
                if (stbxRuleScriptor.CustomWordList != null && //비어있지 않고
                    KeyEventSyntaxFlag)                        //키 이벤트 적용될 때
                {
                    stbxRuleScriptor.BeginUpdate();

                    //이전 커서 위치 저장
                    int start = stbxRuleScriptor.SelectionStart;
                    int length = stbxRuleScriptor.SelectionLength;

                    foreach (CustomSyntaxType cst in stbxRuleScriptor.CustomWordList)
                    {
                        //조회를 통한 위치 갱신 및 컬러 갱신
                        int findIdx = stbxRuleScriptor.Text.ToLower().IndexOf(cst.Word.ToLower());
                        // After each painted word, a zero-length selection at its end is reset to
                        // black and the default font, and the search resumes from that end, so
                        // occurrences never overlap. With AND as a custom word, in "A AND B" the
                        // word is found at 2, painted over 2 to 4, and the caret style at 5 is
                        // reset to plain.
                        while (findIdx != -1)
                        {
                            //입력 텍스트의 서식을 변경
                            stbxRuleScriptor.SelectionStart = findIdx;
                            stbxRuleScriptor.SelectionLength = cst.Word.Length;
                            stbxRuleScriptor.SelectionColor = cst.WordColor;
                            stbxRuleScriptor.SelectionFont = cst.WordFont;

                            //기존 색상 제거
                            int endPoint = findIdx + cst.Word.Length;
                            findIdx = stbxRuleScriptor.Text.ToLower().IndexOf(cst.Word.ToLower(), endPoint);
                            stbxRuleScriptor.SelectionStart = endPoint;
                            stbxRuleScriptor.SelectionLength = 0;
                            stbxRuleScriptor.SelectionColor = Color.Black;
                            stbxRuleScriptor.SelectionFont = Control.DefaultFont;
                        }
                    }

                    //커서 위치 복귀
                    stbxRuleScriptor.Select(start, length);
                    stbxRuleScriptor.SelectionColor = Color.Black;
                    stbxRuleScriptor.SelectionFont = Control.DefaultFont;

                    stbxRuleScriptor.EndUpdate();
                    stbxRuleScriptor.Invalidate();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 조건문 항목 트리 뷰에 추가
        /// </summary>
        public void AddConditionItemToTreeView(FKeyValuePair<string, string> key)
        {
            // Inserts a finished condition item into the selected group, or else under the
            // selected item's parent, or else under the root when nothing is selected. Spaces are
            // removed from the whole key, including any inside quotes. The previous sibling then
            // gets the operator chosen in cbxAndOr and the new item gets none, as in
            // btnAddGroup_Click.
            try
            {
                TreeNode selected = trvCondition.SelectedNode;

                FSTreeNode newFSTreeNode = new FSTreeNode();
                newFSTreeNode.Key = key.Key.Replace(" ", "").ToString();//트리 선택 노드 아래에 추가
                newFSTreeNode.Value = key.Value.ToString();
                newFSTreeNode.ImageIndex = 1;

                //새로운 노드 삽입
                if (selected != null)
                {
                    if (isGroupNode(selected))
                    {
                        selected.Nodes.Add(newFSTreeNode);
                        selected.ExpandAll();
                    }
                    else
                    {
                        TreeNode parent = selected.Parent;
                        parent.Nodes.Add(newFSTreeNode);
                        parent.ExpandAll();
                    }
                }
                else
                {
                    trvCondition.Nodes[0].Nodes.Add(newFSTreeNode);
                    trvCondition.Nodes[0].ExpandAll();
                }

                //이전 노드가 있을 경우 복제
                if (newFSTreeNode.PrevNode != null)
                {
                    (newFSTreeNode.PrevNode as FSTreeNode).LogicString = ResourceManager.GetString("Tool.Display.Rule.SplitorChar") + cbxAndOr.SelectedItem.ToString();
                }

                //논리 연산자 재작성 및 재정렬
                LogicRender();
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 조건문 항목 트리 뷰에 변경 ( 수정 )
        /// </summary>
        public void ModifyConditionItemFromTreeView(FKeyValuePair<string, string> key)
        {
            // Replaces the selected node's Key, with spaces removed, and its Value. If the node
            // has a following sibling, its operator is also reset to the current cbxAndOr choice,
            // so editing an item can change the operator that joins it to the next one.
            try
            {
                if (trvCondition.SelectedNode != null)
                {
                    (trvCondition.SelectedNode as FSTreeNode).Key = key.Key.Replace(" ", "").ToString();
                    (trvCondition.SelectedNode as FSTreeNode).Value = key.Value.ToString();
                    if (trvCondition.SelectedNode.NextNode != null)
                        (trvCondition.SelectedNode as FSTreeNode).LogicString = ResourceManager.GetString("Tool.Display.Rule.SplitorChar") + cbxAndOr.SelectedItem.ToString();
                }

                //논리 연산자 재작성 및 재정렬
                LogicRender();
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 컨트롤 안의 모든 컨트롤 가져오기
        /// </summary>
        private IEnumerable<Control> GetAllControls(Control container, Type type)
        {
            // Collects, depth first, every descendant of container whose runtime type is exactly
            // type; subclasses do not match. A control's matching descendants come before the
            // control itself in the result.
            var controlList = new List<Control>();
            foreach (Control ctrl in container.Controls)
            {
                //컨트롤 내에 다른 컨트롤이 있을경우 재귀호출
                controlList.AddRange(GetAllControls(ctrl, type));
                if (ctrl.GetType() == type)
                    controlList.Add(ctrl);   //리스트에 담기
            }
            return controlList;
        }



        /// <summary>
        /// 로직값을 표시
        /// </summary>
        public void LogicRender()
        {
            // Rewrites the scripter from the tree. Setting Text from LogicValue raises
            // TextChanged, which reparses only when KeyEventFlag is on; painting is then forced by
            // setting KeyEventSyntaxFlag before SyntaxColorApply. Each tree edit in this form ends
            // with this call, so the text follows the tree.
            try
            {
                //문법 강조
                string value = LogicValue;
                stbxRuleScriptor.Text = value;
                KeyEventSyntaxFlag = true;
                SyntaxColorApply();
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// String[] 타입 변수를 String 타입으로 변경
        /// </summary>
        /// <param name="array">변경할 String[] 변수</param>
        /// <returns></returns>
        private string ConvertStringArrayToString(string[] array)
        {
            //String Builder 
            StringBuilder builder = new StringBuilder();
            // Joins the strings with no separator: ["ab", "c"] gives "abc", and an empty array
            // gives an empty string.
            foreach (string value in array)
            {
                builder.Append(value);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 로직값을 통한 트리뷰 변환
        /// </summary>
        private void GetFSTreeNodeFromLogic(string DisplayLogic)
        {
            // Parses script text into the condition tree. The text is normalized first: spaces
            // outside quotes, line breaks and tabs are removed, and the AND/OR words become
            // symbols. It is then read one character at a time. A group start opens a child group
            // and descends into it, a group end sets that group's operator from the next character
            // and climbs back, and any other non-operator run up to the next function-end
            // character becomes an item node. Malformed text throws after the root's children have
            // already been cleared.
            try
            {
                #region ::조건문 검증 및 형식 변환

                //기존 노드 제거
                trvCondition.Nodes[0].Nodes.Clear();

                //유효성 검증
                var param = DisplayLogic.Split('"');
                var count = param.ToList().Count;

                // An odd number of double quotes means an unclosed string, so the text is rejected
                // before anything else is done.
                if (DisplayLogic.Where(x => x == '"')
                              .Count() % 2 != 0)
                {
                    throw new Exception("\" Count Error");
                }

                //파서로 인한 공백치환 실행
                if (count > 1 && count % 2 != 0 && DisplayLogic.Contains('"'))
                {
                    // The quote count is even here, so the split gives an odd number of parts.
                    // Parts at even indexes lie outside quotes and lose their spaces; parts at odd
                    // indexes are quoted text and keep them. For example, A "x y" and B splits
                    // into "A ", "x y", " and B" and is rejoined as A"x y"andB.
                    for (int i = 0; i < count; i++)
                    {
                        if ((i + 1) % 2 != 0)
                        {
                            while (param[i].Contains(" "))
                            {
                                param[i] = param[i].Replace(" ", "");
                            }
                        }
                    }

                    //미리 공백을 제거한 로직값으로 치환
                    StringBuilder builder = new StringBuilder();
                    foreach (string item in param)
                    {
                        builder.Append(item + "\"");
                    }

                    // Every part was appended with a trailing quote, so the last character is cut
                    // off to restore the original quote count.
                    DisplayLogic = builder.ToString().Substring(0, builder.Length - 1);
                }
                else //단순 공백 치환 실행
                {
                    while (DisplayLogic.Contains(" "))
                    {
                        DisplayLogic = DisplayLogic.Replace(" ", "");
                    }
                }

                //내부 문자 검증
                while (DisplayLogic.Contains('\n') || DisplayLogic.Contains('\t'))
                {
                    DisplayLogic = DisplayLogic.Replace('\n'.ToString(), "");
                    DisplayLogic = DisplayLogic.Replace('\t'.ToString(), "");
                }

                //Or, And 기호 치환
                string and = ResourceManager.GetString("Tool.Display.Common.AndString");
                string or = ResourceManager.GetString("Tool.Display.Common.OrString");
                string orChar = ResourceManager.GetString("Tool.Display.Rule.OrChar");
                string andChar = ResourceManager.GetString("Tool.Display.Rule.AndChar");

                // Inside this method the symbols are used crosswise. The AND word becomes OrChar
                // and the OR word becomes AndChar, and the checks below map OrChar back to AND and
                // AndChar back to OR, so each node's operator matches the word written. A raw
                // symbol character already in the text is therefore read as the other operator.
                DisplayLogic = DisplayLogic.Replace(and, orChar);
                DisplayLogic = DisplayLogic.Replace(or, andChar);

                string gStart = ResourceManager.GetString("Tool.Display.Rule.GroupStartChar");
                string gEnd = ResourceManager.GetString("Tool.Display.Rule.GroupEndChar");
                string fStart = ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar");
                string fEnd = ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar");
                string token = ResourceManager.GetString("Tool.Display.Rule.NodeGroupToken");
                string splitor = ResourceManager.GetString("Tool.Display.Rule.SplitorChar");

                string input = DisplayLogic;

                // The last character must close a group or a function. An empty text already fails
                // here, because Substring(-1) throws.
                string endChar = input.Substring(input.Length - 1, 1);

                // rootNode is the current insertion point. It starts at the tree's top node and
                // moves into and out of groups as the loop reads them.
                var rootNode = trvCondition.Nodes[0];

                //루트 노드 재생성
                rootNode.Nodes.Clear();

                if (endChar != gEnd && endChar != fEnd)
                {
                    throw new Exception();
                }

                //반복문
                for (int i = 0; i < input.Length; i++)
                {
                    //현재 몇번째 글자인지
                    char nowChar = input[i];
                    string strChar = nowChar.ToString();
                    string nextStrChar = string.Empty;

                    if (i + 1 < input.Length)
                    {
                        char nextChar = input[i + 1];
                        nextStrChar = nextChar.ToString();
                    }
                    else
                    {
                        nextStrChar = null;
                    }

                    //시작된 노드 그룹의 경우
                    if (strChar == gStart)
                    {
                        // A group made by the parser is named with the bare group token, which
                        // isGroupNode recognizes by its first character.
                        FSTreeNode temp = new FSTreeNode();

                        temp.Name = token;
                        temp.Text = string.Empty;

                        rootNode.Nodes.Add(temp);
                        rootNode = temp;
                    }
                    else if (strChar == gEnd)
                    {
                        // The character after a group end decides the group's operator. After the
                        // last character, or before another group end, no operator is set;
                        // anything else is a syntax error.
                        if (nextStrChar == orChar)
                        {
                            (rootNode as FSTreeNode).LogicString = splitor + and;
                        }
                        else if (nextStrChar == andChar)
                        {
                            (rootNode as FSTreeNode).LogicString = splitor + or;
                        }
                        else if (i != input.Length - 1 && nextStrChar != gEnd)//마지막 글자가 아닌데 뒤에 문자열이 End도 And도 Or도 아닐때
                        {
                            throw new Exception();
                        }

                        //상위 노드 그룹으로 변환
                        if (rootNode.Parent != null)
                        {
                            // Climbing stops at the top node, so an extra group end at the top
                            // level is ignored.
                            rootNode = rootNode.Parent;
                        }
                    }
                    else if (!(strChar == orChar || strChar == andChar))
                    {
                        //Key
                        int endIndex;
                        // The item key runs from here up to and including the first function-end
                        // character, so a function-end character inside quoted text ends the key
                        // early. If no function-end character remains, the text is an error.
                        if (input.Substring(i).Contains(fEnd))
                        {
                            for (endIndex = i; input[endIndex].ToString() != fEnd; endIndex++) ;
                        }
                        else
                        {
                            throw new Exception();
                        }

                        string Key = input.Substring(i, endIndex - i + 1);

                        //Value
                        int nextStr = endIndex + 1;

                        // For an item at the very end, nextStr is clamped to the last index, so
                        // the operator lookup reads the key's own closing character, which is no
                        // operator and passes the checks below.
                        if (nextStr >= input.Length)
                        {
                            nextStr = input.Length - 1;
                        }

                        string NextStrChar = input[nextStr].ToString();

                        FSTreeNode tn = new FSTreeNode();
                        tn.ImageIndex = 1;
                        tn.Name = string.Empty;
                        tn.Key = Key;

                        // Only a key with something between its function start and end gets a
                        // Value. For Name + start + args + end, the part after the last start
                        // character is args plus the end character, longer than one; an empty
                        // argument list leaves only the end character. The Value lists the type's
                        // argument class names, skipping ArgumentCommonDescription, joined by "|",
                        // so classes X and Y give "X|Y". The type is matched by exact Name.
                        if (Key.Split(Convert.ToChar(fStart)).LastOrDefault().Length != 1)
                        {
                            StringBuilder sb = new StringBuilder();
                            Type type = OptionManager.Instance.GetCurrentConditionTypes.
                                 Where(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null).ToString() == Key.Split(Convert.ToChar(fStart)).FirstOrDefault()).
                                 FirstOrDefault();


                            IEnumerable<AArgument> vv = (type.GetProperty("ArgumentItemArray").GetValue(Activator.CreateInstance(type), null) as List<AArgument>);

                            foreach (var item in vv)
                            {
                                if(item.GetType()!=typeof(ArgumentCommonDescription))
                                sb.Append(item.GetType().Name + "|");
                            }

                            tn.Value = sb.ToString().Substring(0, sb.Length - 1).ToString();
                        }

                        // The character after the key sets the item's operator, with the same
                        // crosswise mapping as for groups. After the last character, or before a
                        // group end, no operator is set.
                        if (NextStrChar == orChar)
                        {
                            tn.LogicString = splitor + and;
                        }
                        else if (NextStrChar == andChar)
                        {
                            tn.LogicString = splitor + or;
                        }
                        else if (nextStr != input.Length - 1 && NextStrChar != gEnd)//마지막 글자가 아닌데 뒤에 문자열이 End도 And도 Or도 아닐때
                        {
                            throw new Exception();
                        }

                        //하위 노드에 추가
                        rootNode.Nodes.Add(tn);

                        // Jumping i to the key's end makes the loop's i++ continue with the
                        // character right after it.
                        i = endIndex;
                    }
                }

                // When group starts and ends balance, rootNode is back at the original top node.
                // With more starts than ends it is still an inner group, and that group takes the
                // top node's place. Clearing and re-adding rebuilds the tree's top-level
                // collection around it, and ExpandAll opens every level.
                if (rootNode != null)
                {
                    //트리 뷰 정의
                    trvCondition.Nodes.Clear();
                    trvCondition.Nodes.Add(rootNode);
                    trvCondition.Nodes[0].ExpandAll();
                }

                #endregion
            }
            catch
            {
                // Only rethrows. Each caller decides whether the failure is reported, swallowed,
                // or passed further up.
                throw;
            }
        }

        private bool ConditionKeyCheck()
        {
            // Checks every item node. Its type name, the key before the function-start character,
            // must match a current condition type ignoring case and spaces, and the instance built
            // from its Key and Value must pass ArgCheck. The check stops at the first failure; any
            // exception also counts as a failure, and a tree with no items passes.
            try
            {
                foreach (TreeNode item in GetItemFSTreeNode(trvCondition.Nodes[0]))
                {
                    if (!isGroupNode(item))
                    {
                        //Key 값 추출 후 타입변환, 인스턴스 파라메터 값 대입.
                        string key = (item as FSTreeNode).Key;
                        string value = (item as FSTreeNode).Value;
                        string name = key.Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"))).FirstOrDefault();
                        ACondition instance = Activator.CreateInstance(OptionManager.Instance.GetCurrentConditionTypes.Where(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null).ToString().Replace(" ", "").ToLower() == name.ToLower()).FirstOrDefault()) as ACondition;
                        instance.Key = new FKeyValuePair<string, string>(key, value);

                        //옵션 폴더 내에서 해당 조건식 클래스 있는지 확인
                        int conditionIndex = OptionManager.Instance.GetCurrentConditionTypes.Select(x => (x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null) as string).Replace(" ", "").ToLower()).ToList().IndexOf(name.ToLower());

                        //옵션 폴더 내에서 해당 조건식을 찾지못할 시 false
                        if (conditionIndex == -1)
                        {
                            return false;
                        }

                        //입력 인자 검사
                        if (!instance.ArgCheck())
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 트리노드가 그룹 노드인지 비교
        /// </summary>
        private bool isGroupNode(TreeNode node)
        {
            // A node is a group when its Name is non-empty and starts with the group token
            // character. Items from the parser have an empty Name, and items added through
            // AddConditionItemToTreeView keep TreeNode's default empty Name, so both fail the
            // test. A null node gives false through the catch.
            try
            {
                if (node.Name.Length > 0) //탑 노드
                {
                    if (node.Name[0] == Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.NodeGroupToken")))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 유효성 체크 ( 대상 )
        /// </summary>
        private bool ValidationCheckObject()
        {
            // Checks the rule name: it must not be empty, and it must not already exist in the
            // rule set this form will write to. Both checks can run, and each failure shows a
            // tooltip on the name box. Names are compared exactly, so a difference in case counts
            // as a different name.
            bool Flag = true;

            MessageHelper.Instance.RemoveToolTip();
            //규칙명
            if (string.IsNullOrEmpty(txtRuleName.Text))
            {
                Flag = false;
                MessageHelper.Instance.ToolTipMessage(txtRuleName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.NameEmpty"), 3000, new Point(0, -40));
            }

            // When a rule is edited or viewed with its name unchanged, the duplicate search is
            // skipped; otherwise the rule's own entry would be found as a duplicate.
            if ((CRUDType == EnumCRUDType.Modify || CRUDType == EnumCRUDType.Readonly) && UpdateRuleName == txtRuleName.Text)
            {
                return Flag;
            }

            // The duplicate search uses the global RuleManager list when there is no WorkForm
            // owner or the WorkForm is creating a work. When the WorkForm is modifying a work, it
            // uses that work's own rule list, and a missing list counts as empty. With no Owner at
            // all, no duplicate search is made.
            if (Owner != null)
            {
                if (Owner is WorkForm)
                {
                    if ((Owner as WorkForm).CRUDType == EnumCRUDType.Create)
                    {
                        var query = RuleManager.Instance.RuleList;

                        if (query.Where(x => x.RuleName == txtRuleName.Text).Count() > 0)
                        {
                            Flag = false;
                            MessageHelper.Instance.ToolTipMessage(txtRuleName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.NameDuplicated"), 3000, new Point(0, -40));
                        }
                    }
                    else if ((Owner as WorkForm).CRUDType == EnumCRUDType.Modify)
                    {
                        var query = (UpdateWork.WorkRuleList ?? new List<ARule>()).Select(x => x.RuleName);

                        if (query.Where(x => x.ToString() == txtRuleName.Text).Count() > 0)
                        {
                            Flag = false;
                            MessageHelper.Instance.ToolTipMessage(txtRuleName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.NameDuplicated"), 3000, new Point(0, -40));
                        }
                    }
                }
                else
                {
                    var query = RuleManager.Instance.RuleList;
                    if (query.Where(x => x.RuleName == txtRuleName.Text).Count() > 0)
                    {
                        Flag = false;
                        MessageHelper.Instance.ToolTipMessage(txtRuleName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.NameDuplicated"), 3000, new Point(0, -40));
                    }
                }
            }
            return Flag;
        }

        /// <summary>
        /// 유효성 체크 ( 조건 문 )
        /// </summary>
        private bool ValidationCheckCondition()
        {
            // Reports only the first problem found, in this order: no item nodes at all (groups
            // without items count as empty), duplicate item keys, then a failed ConditionKeyCheck.
            // Each problem has its own tooltip.
            bool Flag = true;

            //그룹 시작 문자
            var groupStart = ResourceManager.GetString("Tool.Display.Rule.GroupStartChar");

            //그룹 종료 문자
            var groupEnd = ResourceManager.GetString("Tool.Display.Rule.GroupEndChar");

            //함수 시작 문자
            var funStart = ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar");

            //함수 종료 문자
            var funEnd = ResourceManager.GetString("Tool.Display.Rule.FunctionEndChar");

            //조건문이 추가되어 있지 않을 때
            if (GetItemFSTreeNode(trvCondition.Nodes[0]).ToList().Count == 0)
            {
                MessageHelper.Instance.ToolTipMessage(trvCondition, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.ConditionItemEmpty"), 3000, new Point(0, -40));//조건문이 비었을 때
                Flag = false;
            }
            else if (DuplicateNodeKeyList.Count > 0)
            {
                //트리뷰 중복 체크
                MessageHelper.Instance.ToolTipMessage(trvCondition, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.ConditionItemDuplicated"), 3000, new Point(0, -40));//조건문에 중복된 항목이 존재할 때
                Flag = false;
            }
            else if (!ConditionKeyCheck())
            {
                MessageHelper.Instance.ToolTipMessage(stbxRuleScriptor, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.Rule.ConditionLogicError"), 3000, new Point(0, -40));//조건문의 로직이 잘못되었을때
                Flag = false;
            }

            return Flag;
        }

        /// <summary>
        /// FS노드를 순차 탐색 ( 리프 형태 )
        /// </summary>
        public IEnumerable<TreeNode> GetItemFSTreeNode(TreeNode Parent)
        {
            //그룹 시작 문자
            string GroupStart = ResourceManager.GetString("Tool.Display.Rule.GroupStartChar");

            //그룹 종료 문자
            string GroupEnd = ResourceManager.GetString("Tool.Display.Rule.GroupEndChar");

            //Or And Not
            string Splitor = ResourceManager.GetString("Tool.Display.Rule.SplitorChar");

            // Lazy iterator that yields item nodes in depth-first order while writing the logic
            // text into m_LogicValue. Groups are not yielded but recursed into. Each group writes
            // its group start before its children, and its group end followed by its own Text
            // (spaces removed, splitter turned into a space) after them. That is where
            // GetFSTreeNodeFromLogic looks for a group's operator. Text is only appended here,
            // never reset, and only as far as the caller enumerates.
            if (m_LogicValue == null) //최초 호출 시
            {
                // m_LogicValue is null only before the first walk; LogicValue replaces it with a
                // new buffer before each full walk.
                m_LogicValue = new StringBuilder();
            }
            //치환에 사용될 변수
            m_LogicValue.Append(GroupStart);

            foreach (FSTreeNode node in Parent.Nodes)
            {
                if (isGroupNode(node))
                {
                    foreach (TreeNode subNode in GetItemFSTreeNode(node))
                    {
                        yield return subNode;
                    }
                }
                else
                {
                    //Key 문자열 replace 및  논리 문자열로 구성
                    m_LogicValue.Append(node.Text.Replace(Splitor, " ") + "\n");

                    yield return node;
                }
            }
            // The group end is written only after all children have been enumerated, so a caller
            // that stops early never writes it.
            m_LogicValue.Append(GroupEnd + Parent.Text.Replace(" ", "").Replace(Splitor, " ") + "\n");
        }

        /// <summary>
        /// 모든 노드 순회
        /// </summary>
        public IEnumerable<TreeNode> GetAllFSTreeNode(TreeNode Parent)
        {
            // Yields every node below Parent, groups included, each group before its contents
            // (pre-order). Unlike GetItemFSTreeNode it writes nothing to m_LogicValue.
            foreach (FSTreeNode node in Parent.Nodes)
            {
                if (isGroupNode(node))
                {
                    yield return node;

                    foreach (TreeNode subNode in GetAllFSTreeNode(node))
                    {
                        yield return subNode;
                    }
                }
                else
                {
                    yield return node;
                }
            }
        }

        /// <summary>
        /// 리스트에 조건문을 파싱하여 추가
        /// </summary>
        public void MakeConditionList()
        {
            //기존 리스트 제거
            RuleConditionList.Clear();

            //리스트에 추가
            foreach (var item in GetItemFSTreeNode(trvCondition.Nodes[0]).
                                 Select(x => x.Text.Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.SplitorChar"))).FirstOrDefault() + "|" + (x as FSTreeNode).Value))//Key리스트 생성
            {
                //Key 값 추출 후 타입변환, 인스턴스 파라메터 값 대입.
                string key = item.Split('|').FirstOrDefault();

                // Builds one condition instance per item node, in the tree's depth-first item
                // order. Each entry is key (the item's Text up to the first splitter) + "|" +
                // Value, split again at the first "|". A Value that itself contains "|", such as
                // "X|Y" from the parser, therefore stays whole, a null Value gives an empty value
                // string, and a "|" inside the key would move the split point.
                string value = item.Substring(item.IndexOf('|') + 1).ToString();
                string name = key.Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"))).FirstOrDefault();
                // The name must match a current condition type, ignoring case and spaces. Otherwise
                // index is -1 and the indexer throws.
                int index = OptionManager.Instance.GetCurrentConditionTypes.Select(x => (x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null) as string).Replace(" ", "").ToLower()).ToList().IndexOf(name.ToLower());
                // The instance is created from the matched type and given the item's Key and
                // Value.
                ACondition instance = Activator.CreateInstance(OptionManager.Instance.GetCurrentConditionTypes[index]) as ACondition;
                instance.Key = new FKeyValuePair<string, string>(key, value);

                //Rule 조건문 리스트에 대입
                RuleConditionList.Add(instance);
            }
        }

        /// <summary>
        /// 액션문 키검색
        /// </summary>
        private bool ActionKeyCheck()
        {
            // Checks each action entry. Its name, the key text before the function-start
            // character, must match a current action type's Name exactly, and the instance with
            // that key and the Tag value at the same index must pass ArgCheck. Returns false at
            // the first failure or on any exception, and true for an empty list.
            try
            {
                foreach (object item in lbxAction.Items)
                {
                    // IndexOf finds the first equal entry. btnFinish_Click has already rejected
                    // duplicate key texts, so this is the entry's own index.
                    int selectedIndex = lbxAction.Items.IndexOf(item);
                    string key = item.ToString();
                    string value = (lbxAction.Tag as List<string>)[selectedIndex].ToString();

                    //Key 값 추출 후 타입변환, 인스턴스 파라메터 값 대입.
                    string name = key.Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"))).FirstOrDefault();

                    AAction instance = Activator.CreateInstance(OptionManager.Instance.GetCurrentActionTypes.Where(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null).ToString() == name).FirstOrDefault()) as AAction;

                    //Key 대입
                    instance.Key = new FKeyValuePair<string, string>(key, value);

                    //타입 체크
                    int index = OptionManager.Instance.GetCurrentActionTypes.Select(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null)).ToList().IndexOf(name);

                    //옵션 폴더 내에서 해당 Action 을 찾지못할 시 false
                    if (index == -1)
                    {
                        return false;
                    }

                    //입력 인자 검사
                    if (!instance.ArgCheck())
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 리스트에 액션문을 파싱하여 추가
        /// </summary>
        public void MakeActionList()
        {
            //기존 리스트 제거
            RuleActionList.Clear();

            // Rebuilds RuleActionList from the list box in display order, pairing each key text
            // with its Tag value. A name that matches no action type gives index -1 and the
            // indexer throws; btnFinish_Click calls this only after ActionKeyCheck has passed.
            foreach (var item in lbxAction.Items)
            {
                int selectedIndex = lbxAction.Items.IndexOf(item);

                string value = (lbxAction.Tag as List<string>)[selectedIndex].ToString();

                //Key 값 추출 후 타입변환, 인스턴스 파라메터 값 대입.
                string name = item.ToString().Split(Convert.ToChar(ResourceManager.GetString("Tool.Display.Rule.FunctionStartChar"))).FirstOrDefault();
                int index = OptionManager.Instance.GetCurrentActionTypes.Select(x => x.GetProperty("Name").GetValue(Activator.CreateInstance(x), null)).ToList().IndexOf(name);
                AAction instance = Activator.CreateInstance(OptionManager.Instance.GetCurrentActionTypes[index]) as AAction;
                //Key 대입
                instance.Key = new FKeyValuePair<string, string>(item.ToString(), value);

                //Rule 액션문 리스트에 대입
                RuleActionList.Add(instance);
            }
        }

        /// <summary>
        /// 액션 항목 리스트 박스에 추가
        /// </summary>
        public void AddActionItemToListBox(FKeyValuePair<string, string> key)
        {
            // Appends the key text as the visible item and its value to the Tag list, creating
            // that list on first use, so both lists keep the same length and order.
            lbxAction.Items.Add(key.Key);

            if (lbxAction.Tag == null)
                lbxAction.Tag = new List<string>();

            (lbxAction.Tag as List<string>).Add(key.Value);
        }

        /// <summary>
        /// 액션 항목 리스트 박스에 변경 ( 수정 )
        /// </summary>
        public void ModifyActionItemFromListBox(FKeyValuePair<string, string> key)
        {
            // Overwrites the selected entry's key text and Tag value in place. Without a selection
            // nothing changes.
            if (lbxAction.SelectedItem != null)
            {
                object selected = lbxAction.SelectedItem;
                int index = lbxAction.Items.IndexOf(selected);

                lbxAction.Items[index] = key.Key;
                (lbxAction.Tag as List<string>)[index] = key.Value;
            }
        }

        private bool ModifyCheck()
        {
            #region ::수정에 해당하는 항목 중 하나라도 변경됐는지 체크

            // Returns true only when nothing compared has changed: the name, the number of
            // conditions and actions, and each item's key text at the same position. Values are
            // not compared, so an edit that changes only an item's Value counts as unchanged. It
            // reads UpdateRuleConditionList and UpdateRuleActionList, which InitFormModify fills.
            if (UpdateRuleName != txtRuleName.Text)
            {
                return false;
            }

            if (RuleConditionList.Count != UpdateRuleConditionList.Count ||
                RuleActionList.Count != UpdateRuleActionList.Count)
            {
                return false;
            }

            foreach (var item in RuleConditionList)
            {
                // Position i of the rebuilt list is compared with position i of the snapshot, so
                // reordering items also counts as a change.
                var itemKey = UpdateRuleConditionList[RuleConditionList.IndexOf(item)].Key;
                if (itemKey.Key != item.Key.Key)
                {
                    return false;
                }
            }

            foreach (var item in RuleActionList)
            {
                var itemKey = UpdateRuleActionList[RuleActionList.IndexOf(item)].Key;
                if (itemKey.Key != item.Key.Key)
                {
                    return false;
                }
            }

            return true;

            #endregion
        }

        /// <summary>
        /// 널 처리 한다.
        /// </summary>
        internal void SetNull()
        {
            // Clears the singleton field without closing the form, so the next Instance access
            // creates a new RuleForm while this one stays open.
            m_Instance = null;
        }

        #endregion
    }
}
