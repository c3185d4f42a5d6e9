/*
 * Edits the rule option lists held by OptionManager.Instance: file rename rules per key, file item
 * values, dynamic scripts, and the validation and rendering of the path and extension lists. Each
 * button handler follows the same order: it removes any lingering tooltip, runs a validation
 * method that shows its own tooltip on failure, changes the shared collection in place, then calls
 * the matching Render method so the list box or grid is rebuilt from that collection. Every event
 * handler wraps its body in an empty catch, so any exception ends it silently. The script editor
 * tracks unsaved text through IsModify and PrevIdx, which the selection handler reads before
 * switching keys.
 */
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common.Log;
using Taltero.FS2012.Common.Util;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.SPS2012.Tool.UI.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OptionManager = Taltero.SPS2012.Tool.UI.Core.OptionManager;
namespace Taltero.SPS2012.Tool.UI.Forms
{
    /// <summary>
    /// 지능형 빅데이터 분석 - 건별 코드, 파일정보 설정 화면 Class
    /// <para>- LogFile : None</para>
    /// <para>- Resource.resx : Tool.RuleOption.*, Tool.Validation.RuleOption.*, Tool.Information.RuleOption.*, Tool.Confirm.RuleOption.*  </para>
    /// </summary>
    public partial class RuleOptionForm : FSForm
    {
        #region 화면 컨트롤 이벤트
        #region 파일 이름 규칙 컨트롤 이벤트

        /// <summary>
        /// 목록 아이템 삭제 버튼 클릭 이벤트 처리  
        /// <para>- 선택한 파일 정보 항목을 "RenameItemList" 에서 삭제 후 key 값 화면 리스트 재조회</para>
        /// </summary>
        private void btnRenameItemDelete_Click(object sender, EventArgs e)
        {
            // Removes the rename entry whose Key equals the selected text in lbxRenameKey, then
            // rebuilds the key list. An empty collection or no selection leaves everything
            // unchanged.
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // 컬렉션 데이터가 있을 때만.
                if (OptionManager.Instance.RenameItemList.Count > 0)
                {
                    string renameItemKey = string.Empty;

                    // 선택된 Item이 있을 때만
                    if (lbxRenameKey.SelectedItem != null)
                    {
                        renameItemKey = lbxRenameKey.SelectedItem.ToString();
                    }

                    // 값을 받아왔고, 값이 있을 때만
                    if (!string.IsNullOrEmpty(renameItemKey))
                    {
                        // First() throws InvalidOperationException when no entry carries this key;
                        // the empty catch then ends the handler with the list untouched.
                        OptionRenameItem removeChildRenameItem = OptionManager.Instance.RenameItemList.Where(x => x.Key == renameItemKey).First();

                        if (removeChildRenameItem != null)
                        {
                            OptionManager.Instance.RenameItemList.Remove(removeChildRenameItem);

                            // Rendering runs after the removal so the list box is rebuilt from the
                            // already shortened RenameItemList.
                            RenameKeyRender();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 규칙 추가 버튼 클릭 이벤트 처리 
        /// <para>- static 변수인 OptionManager.RenameItemList에 파일 이름 규칙 추가(RenameList에 추가 -> Update의 RenameItemList 적용)</para>
        /// </summary> 
        private void btnRuleAdd_Click(object sender, EventArgs e)
        {
            // Appends one (old name, new name) pair to the rule list of the key selected in
            // lbxRenameKey, but only after ValidationCheckRenameValue passes; a failed check adds
            // nothing and keeps the typed text.
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // validation
                if (!ValidationCheckRenameValue())
                {
                    return;
                }

                // 선택된 Key의 이름 변경 규칙에 값 추가.
                OptionManager.Instance.RenameItemList.Where(x => x.Key == lbxRenameKey.SelectedItem.ToString()).First().Value.Add(new FKeyValuePair<string, string>(txtOldName.Text, txtNewName.Text));

                // 이름리스트 변경 후 재조회
                RenameValueRender();

                //초기화
                this.txtOldName.Text = string.Empty;
                // The inputs are cleared only once the pair is stored and the grid redrawn; an
                // exception earlier skips the reset and leaves the typed names for another try.
                this.txtNewName.Text = string.Empty;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 규칙 삭제 버튼 클릭 이벤트 처리 
        /// <para>- static 변수인 OptionManager.RenameItemList에 파일 이름 규칙 삭제(RenameList에서 삭제 -> Update의 RenameItemList 적용)</para>
        /// </summary> 
        private void btnRuleDelete_Click(object sender, EventArgs e)
        {
            // Deletes the rule pair shown in the selected grid row from the rule list of the
            // selected key. The handler needs both a non-empty RenameItemList and a selected key.
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // 컬렉션 데이터가 있을 때만.
                if (OptionManager.Instance.RenameItemList.Count > 0 && lbxRenameKey.SelectedItem != null)
                {
                    string oldName = string.Empty;
                    string newName = string.Empty;

                    // 선택된 행의 값을 가져옴
                    if (grdRenameRule.SelectedRows != null)
                    {
                        // The row position comes from the first selected row; column 0 holds the
                        // old name and column 1 the new name, the same order btnRuleAdd_Click uses
                        // when it builds each pair.
                        int selRowIndex = grdRenameRule.Rows.IndexOf(grdRenameRule.SelectedRows[0]);

                        // The as cast yields null instead of throwing when a cell value is not a
                        // string.
                        oldName = grdRenameRule[0, selRowIndex].Value as string;
                        newName = grdRenameRule[1, selRowIndex].Value as string;
                    }

                    // 선택된 Key의 이름 변경 규칙에서 값 삭제.
                    List<FKeyValuePair<string, string>> renameList = OptionManager.Instance.RenameItemList.Where(x => x.Key == lbxRenameKey.SelectedItem.ToString()).First().Value;
                    // A new pair is built from the cell texts; List.Remove matches it against
                    // stored pairs through FKeyValuePair's equality and simply returns false when
                    // nothing compares equal.
                    FKeyValuePair<string, string> deleteValue = new FKeyValuePair<string, string>(oldName, newName);
                    renameList.Remove(deleteValue);

                    // Redraws the grid so the removed pair disappears from view.
                    RenameValueRender();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// lbxRenameKey 변경 이벤트 처리
        /// </summary>
        private void lbxRenameKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // Shows the rename rules of the newly selected key in the grid.
                RenameValueRender();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 파일 노드 항목 관리 컨트롤 이벤트

        /// <summary>
        /// 파일 리스트 Item 변경 이벤트 처리
        /// </summary>
        private void lbxFileItemKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // Shows the value and content of the newly selected file item.
                this.FileValueRender();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 파일 노드 항목에 KEY 값 추가 버튼 클릭 이벤트 처리  
        /// <para>- static 변수인 OptionManager.FileItemValueList에 파일 항목 값을 추가( FileItemValueList에 추가 -> Update의 FileValueList 적용) </para>
        /// </summary>        
        private void btnFileItemKeyAdd_Click(object sender, EventArgs e)
        {
            // Adds a new file item key typed in txtFileItemKey once ValidationCheckFileItemKey
            // passes, then selects it and clears the three input boxes.
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // validation
                if (!ValidationCheckFileItemKey())
                {
                    return;
                }

                // A new item starts with an empty value pair; btnFileItemValueSave_Click later
                // replaces that whole pair.
                OptionManager.Instance.FileItemList.Add(new OptionFileItem(txtFileItemKey.Text, new FKeyValuePair<string, string>()));

                // 파일 항목 리스트 렌더링
                FileKeyRender();


                // Setting the last index selects the appended key as long as FileKeyRender lists
                // keys in collection order; changing SelectedIndex raises SelectedIndexChanged,
                // which calls FileValueRender.
                lbxFileItemKey.SelectedIndex = lbxFileItemKey.Items.Count - 1;

                // The boxes are cleared after the selection change, so these writes come last and
                // the inputs start empty.
                txtFileItemKey.Text = string.Empty;
                txtFileItemValue.Text = string.Empty;
                rtbxFileContext.Text = string.Empty;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 파일 노드 항목에 KEY 값 삭제 버튼 클릭 이벤트 처리
        /// <para>- static 변수인 OptionManager.FileItemList에 파일 항목 값을 삭제(FileItemList에 삭제 -> Update의 FileItemList 적용) </para>
        /// </summary>
        private void btnFileItemKeyDelete_Click(object sender, EventArgs e)
        {
            // Removes the file item whose Key matches the selected list entry, then rebuilds the
            // key list; an empty collection or no selection changes nothing.
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // 컬렉션 데이터가 있을 때만.
                if (OptionManager.Instance.FileItemList.Count > 0)
                {
                    string fileItemKey = string.Empty;

                    // 선택된 Item이 있을 때만
                    if (lbxFileItemKey.SelectedItem != null)
                    {
                        fileItemKey = lbxFileItemKey.SelectedItem.ToString();
                    }

                    // 값을 받아왔고, 값이 있을 때만
                    if (!string.IsNullOrEmpty(fileItemKey))
                    {
                        OptionFileItem removeChildRenameItem = OptionManager.Instance.FileItemList.Where(x => x.Key == fileItemKey).First();

                        if (removeChildRenameItem != null)
                        {
                            OptionManager.Instance.FileItemList.Remove(removeChildRenameItem);

                            // Rebuilt only after a successful removal.
                            FileKeyRender();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 파일 정보에 값 추가 버튼 클릭 이벤트 처리  
        /// <para>- static 변수인 OptionManager.FileItemvalueList에 파일 항목 값 추가( FileItemvalueList 변경 -> Update의 FileValueList 적용) </para>
        /// </summary>     
        private void btnFileItemValueSave_Click(object sender, EventArgs e)
        {
            // Stores the typed value and content into the selected file item. On a failed
            // ValidationCheckFileValue the clicked control's Tag is set to false and nothing is
            // stored.
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // validation
                if (!ValidationCheckFileValue())
                {
                    ((Control)sender).Tag = false;
                    return;
                }
                // Replaces the item's whole value pair: the first element is txtFileItemValue, the
                // second the rich text content. A selection in lbxFileItemKey is required,
                // otherwise SelectedItem.ToString() throws and the catch ends the handler.
                OptionManager.Instance.FileItemList.Where(x => x.Key == this.lbxFileItemKey.SelectedItem.ToString()).First().Value = new FKeyValuePair<string, string>(txtFileItemValue.Text, rtbxFileContext.Text);

                // 오른쪽 상세정보를 화면에 변경
                FileValueRender();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 동적 스크립트 컨트롤 이벤트

        /// <summary>
        /// 스크립트 리스트 Item 추가 이벤트 처리
        /// </summary>
        private void btnScriptAdd_Click(object sender, EventArgs e)
        {
            // Adds a new script key after ValidationCheckScriptItemKey passes, selects it and
            // clears the key box and the script editor.
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // Validation
                if (!ValidationCheckScriptItemKey())
                {
                    return; ;
                }

                // Each new script begins with empty source; code is filled in later by a save or
                // through the detail editor window.
                OptionManager.Instance.DynamicScriptItemList.Add(new OptionDynamicScriptItem(txtScriptKey.Text, new Script(string.Empty)));

                ScriptKeyRender();
                // Selects the appended key, assuming ScriptKeyRender lists keys in collection
                // order.
                lbxScriptKey.SelectedIndex = lbxScriptKey.Items.Count - 1;

                this.txtScriptKey.Text = string.Empty;
                this.txtScriptValue.EditText = string.Empty;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 스크립트 리스트 Item 삭제 이벤트 처리
        /// </summary>
        private void btnScriptDelete_Click(object sender, EventArgs e)
        {
            // Removes the script item whose Key equals the selected list entry and rebuilds the
            // key list; no items or no selection leaves everything as it is.
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // 컬렉션 데이터가 있을 때만.
                if (OptionManager.Instance.DynamicScriptItemList.Count > 0)
                {
                    string scriptKey = string.Empty;

                    // 선택된 Item이 있을 때만
                    if (lbxScriptKey.SelectedItem != null)
                    {
                        scriptKey = lbxScriptKey.SelectedItem.ToString();
                    }

                    // 값을 받아왔고, 값이 있을 때만
                    if (!string.IsNullOrEmpty(scriptKey))
                    {
                        var removeItem = OptionManager.Instance.DynamicScriptItemList.Where(x => x.Key == scriptKey).First();

                        if (removeItem != null)
                        {
                            OptionManager.Instance.DynamicScriptItemList.Remove(removeItem);

                            ScriptKeyRender();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 스크립트 저장 버튼 클릭 이벤트 처리
        /// </summary>        
        private void btnScriptSave_Click_1(object sender, EventArgs e)
        {
            // validation
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();
                // On a failed ValidationCheckScriptValue the clicked control's Tag is set to false
                // and the editor text is not stored.
                if (!ValidationCheckScriptValue())
                {
                    ((Control)sender).Tag = false;
                    return;
                }

                // Writes the editor text into SourceCode of the Script held by the selected key's
                // item.
                OptionManager.Instance.DynamicScriptItemList.Where(x => x.Key == this.lbxScriptKey.SelectedItem.ToString()).First().Value.SourceCode = this.txtScriptValue.EditText;

                // 오른쪽 상세정보를 화면에 변경
                ScriptValueRender();
                // Clearing IsModify after a save lets the next selection change in lbxScriptKey
                // switch keys without a confirmation prompt.
                IsModify = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Guards unsaved script edits when the selected key changes. With IsModify set and a new
        /// index, the user is asked: Yes drops the edits and continues, No puts the selection back
        /// to PrevIdx. Example: PrevIdx is 2 and the user clicks index 4 with edits pending;
        /// answering No restores index 2, IsModify stays true, so the render below is skipped and
        /// PrevIdx remains 2.
        /// </summary>
        private void lbxScriptKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();

                // 수정 중인 내용이 있을 때만
                if (IsModify)
                {
                    // Re-selecting the same index does not prompt.
                    if (PrevIdx != ((ListBox)sender).SelectedIndex)
                    {
                        DialogResult dr = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Information.RuleOption.ItemValueInit"), EnumButtonType.YesAndNo);
                        switch (dr)
                        {
                            case DialogResult.Yes:
                                IsModify = false;
                                break;
                            case DialogResult.No:
                                // The handler is detached while the index is set back, so
                                // restoring PrevIdx does not re-enter this method and prompt a
                                // second time.
                                this.lbxScriptKey.SelectedIndexChanged -= lbxScriptKey_SelectedIndexChanged;
                                ((ListBox)sender).SelectedIndex = PrevIdx;
                                this.lbxScriptKey.SelectedIndexChanged += lbxScriptKey_SelectedIndexChanged;
                                break;
                        }
                    }
                }

                // Runs both when there were no edits and after a Yes answer; PrevIdx is updated
                // only here, so it always names the last index whose script was actually shown.
                if (!IsModify)
                {
                    ScriptValueRender();
                    PrevIdx = ((ListBox)sender).SelectedIndex;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 스크립트 저장 버튼 클릭 이벤트 처리
        /// </summary>        
        private void btnScriptSave_Click(object sender, EventArgs e)
        {
            // validation
            try
            {
                //화면에 남아있는 Tooltip 제거
                MessageHelper.Instance.RemoveToolTip();
                // Same flow as btnScriptSave_Click_1: a failed check marks the sender's Tag false
                // and stores nothing.
                if (!ValidationCheckScriptValue())
                {
                    ((Control)sender).Tag = false;
                    return;
                }

                // Copies the editor text into SourceCode of the selected key's Script.
                OptionManager.Instance.DynamicScriptItemList.Where(x => x.Key == this.lbxScriptKey.SelectedItem.ToString()).First().Value.SourceCode = this.txtScriptValue.EditText;

                // 오른쪽 상세정보를 화면에 변경
                ScriptValueRender();
                // Marks the editor as saved so switching keys no longer asks for confirmation.
                IsModify = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marks the inline script as modified whenever its text changes.
        /// </summary>
        private void txtScriptValue_EditTextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text changes made while the detail editor window is shown do not set IsModify.
                if (!DynamicScriptEditForm.Instance.Visible)
                {
                    IsModify = true;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Opens the shared detail script editor for the selected key, unless it is already
        /// visible.
        /// </summary>
        private void btnScriptDetail_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbxScriptKey.SelectedItem != null && !DynamicScriptEditForm.Instance.Visible)
                {
                    // The shared instance is reset and its resources reloaded before the new key's
                    // data is assigned, so no state from a previous key carries over.
                    DynamicScriptEditForm.Instance.SetNull();
                    DynamicScriptEditForm.Instance.ResourceSetting();
                    string key = lbxScriptKey.SelectedItem.ToString();
                    DynamicScriptEditForm.Instance.FormTopText = key;
                    // FScript is the Script stored in the list item for this key.
                    DynamicScriptEditForm.Instance.FScript = OptionManager.Instance.DynamicScriptItemList.Where(x => x.Key == lbxScriptKey.SelectedItem.ToString()).FirstOrDefault().Value;
                    // The method name is built from the key with spaces turned into underscores;
                    // for key "file check" it becomes "FNfile_check()".
                    DynamicScriptEditForm.Instance.FScript.MethodName = "FN" + key.Replace(" ", "_") + "()";
                    // The popup starts from the inline editor text, including unsaved edits, not
                    // from the stored SourceCode.
                    DynamicScriptEditForm.Instance.Scriptor.EditText = txtScriptValue.EditText;
                    // Shown modeless with this form as owner.
                    DynamicScriptEditForm.Instance.Show(this);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #endregion

        #region 제어 메서드

        #region 유효성 검사 메서드

        /// <summary>
        /// 경로 정보 유효성검사
        /// </summary>
        /// <returns></returns>
        private bool ValidiationCheckPath()
        {
            // Validates the path key and path value text boxes. Both checks always run, so both
            // tooltips can appear at once; the result is false if either fails.
            var isResult = true;
            var keyName = txtPathKeyName.Text;
            var valueText = txtPathValueName.Text;

            if (string.IsNullOrEmpty(keyName))
            {
                isResult = false;
                MessageHelper.Instance.ToolTipMessage(this.txtPathKeyName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.PathKeyNameEmpty"), 3000, new Point(0, -40));
            }

            if (string.IsNullOrEmpty(valueText))
            {
                isResult = false;
                MessageHelper.Instance.ToolTipMessage(this.txtPathValueName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.PathValueNameEmpty"), 3000, new Point(100, -40));
            }
            else
            {
                // 기본적으로 valueText로 Directory에 체크
                if (!Directory.Exists(valueText))
                {
                    // A missing folder is tested by creating and deleting it; an existing folder
                    // passes without the rooted check below.
                    try
                    {
                        // 폴더생성 및 삭제 시도
                        Directory.CreateDirectory(valueText);
                        // Deleting right away keeps the check from leaving the test folder behind.
                        Directory.Delete(valueText);

                        // Path내 Directory는 절대경로만 사용(valueText)
                        if (!Path.IsPathRooted(valueText))
                        {
                            // A relative path such as "logs\out" can be created relative to the
                            // current directory, so it passes the create test but is still
                            // rejected here, since only absolute paths are accepted.
                            isResult = false;
                            MessageHelper.Instance.ToolTipMessage(this.txtPathValueName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.PathValueNotExist"), 3000, new Point(100, -40));
                        }
                    }
                    catch
                    {
                        // Any failure to create or delete the folder, such as invalid characters
                        // or denied access, is reported as a wrong path.
                        isResult = false;
                        MessageHelper.Instance.ToolTipMessage(this.txtPathValueName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.PathValueWrong"), 3000, new Point(100, -40));
                    }
                }
            }
            // True only when no check above failed.
            return isResult;
        }
        #endregion

        #region 컨트롤 메서드

        /// <summary>
        /// 경로 정보 리스트 화면 렌더링
        /// </summary>
        private void PathKeyRender()
        {
            // Binds the path items to grdPathList as Key and Value columns and widens the second
            // column to fill the grid; an empty list leaves the grid as it is.
            if (OptionManager.Instance.PathItemList.Count > 0)
            {
                var data = from row in OptionManager.Instance.PathItemList
                           select new { row.Key, row.Value };

                // AllCells sizing is set before binding so the column widths below reflect their
                // content.
                this.grdPathList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                this.grdPathList.DataSource = data.ToArray();
                this.grdPathList.Columns[0].HeaderText = ResourceManager.GetString("Tool.Display.RuleOption.ItemName");
                this.grdPathList.Columns[1].HeaderText = ResourceManager.GetString("Tool.Display.RuleOption.Path");

                if (grdPathList.Columns[0] != null)
                {
                    // Example: a grid 400 wide with columns of 120 and 200 gives a sum of 320,
                    // which is less than 400, so column 1 becomes 400 - 120 - 3 = 277 with auto
                    // sizing turned off.
                    int wGridWidth = grdPathList.Width;
                    int wColWidts = grdPathList.Columns[0].Width + grdPathList.Columns[1].Width;

                    if (wColWidts < wGridWidth)
                    {
                        grdPathList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                        grdPathList.Columns[1].Width = wGridWidth - grdPathList.Columns[0].Width - 3;
                    }
                    else
                    {
                        // When the content is as wide as the grid or wider, columns keep sizing to
                        // their cells.
                        grdPathList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    }
                }
            }
        }

        /// <summary>
        /// 파일 확장명 리스트 화면 렌더링
        /// </summary>
        private void ExtensionValueRender()
        {
            // Binds the extension values of the selected key; it needs both list box items and
            // stored extension items, otherwise the list is cleared.
            if (this.lbxExtKey.Items.Count > 0 && OptionManager.Instance.ExtensionItemList.Count > 0)
            {
                // ToList binds a new list, so the list box does not hold the stored collection
                // itself.
                this.lbxExtValue.DataSource = OptionManager.Instance.ExtensionItemList.Where(x => x.Key == lbxExtKey.SelectedItem.ToString()).First().Value.ToList();
            }
            else
            {
                // A null DataSource empties the value list box.
                this.lbxExtValue.DataSource = null;
            }
        }

        /// <summary>
        /// 파일 확장명 Item 리스트 렌더링
        /// </summary>
        private void ExtensionKeyRender()
        {
            // Binds the extension keys as a new list, or clears the list box when there are none.
            if (OptionManager.Instance.ExtensionItemList.Count > 0)
            {
                this.lbxExtKey.DataSource = OptionManager.Instance.ExtensionItemList.Select(x => x.Key).ToList();
            }
            else
            {
                this.lbxExtKey.DataSource = null;
            }
        }
        #endregion

        #region 유효성 검사 메서드

        /// <summary>
        /// Extension 확장명 정보 유효성검사
        /// </summary>
        /// <returns></returns>
        private bool ValidationCheckExtensionKey()
        {
            // Rejects an empty extension key name and an exact, case-sensitive duplicate of an
            // existing key.
            var retValue = true;
            var value = this.txtExtKeyName.Text;

            if (string.IsNullOrEmpty(value))
            {
                retValue = false;
                MessageHelper.Instance.ToolTipMessage(this.txtExtKeyName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.ExtensionKeyNameEmpty"), 3000, new Point(0, -40));
            }
            else if (OptionManager.Instance.ExtensionItemList.Select(x => x.Key).Contains(value))
            {
                retValue = false;
                MessageHelper.Instance.ToolTipMessage(this.txtExtKeyName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.ExtensionKeyNameDuplicate"), 3000, new Point(0, -40));
            }
            return retValue;
        }

        /// <summary>
        /// Extension 확장명 항목 정보 유효성검사
        /// </summary>
        /// <returns></returns>
        private bool ValidationCheckExtensionValue()
        {
            // Checks the extension value in order: a key list exists, a key is selected, a value
            // is given, and the value is new for that key. Only the first failing check shows its
            // tooltip.
            bool retValue = true;
            // The value is normalized before the checks, so "TXT" is compared as ".txt" against
            // the stored values.
            string value = makeExt(this.txtExtValueName.Text);
            string key = string.Empty;
            if (this.lbxExtKey.SelectedItem != null)
            {
                key = this.lbxExtKey.SelectedItem.ToString();
            }

            // With no keys at all, the tooltip points at the key list box rather than the text
            // box.
            if(this.lbxExtKey.Items.Count == 0)
            {
                retValue = false;
                MessageHelper.Instance.ToolTipMessage(this.lbxExtKey, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.ExtensionKeyItemEmpty"), 3000, new Point(0, -40));
            }
            else if (key == null)
            {
                retValue = false;
                MessageHelper.Instance.ToolTipMessage(this.lbxExtKey, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.ExtensionKeyItemEmpty"), 3000, new Point(0, -40));
            }
            else if (string.IsNullOrEmpty(value))
            {
                retValue = false;
                MessageHelper.Instance.ToolTipMessage(this.txtExtValueName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.ExtensionValueNameEmpty"), 3000, new Point(0, -40));
            }
            else if (OptionManager.Instance.ExtensionItemList.Where(x => x.Key == key).First().Value.Contains(value))
            {
                // Because stored and typed values are both normalized, ".TXT" and "txt" count as
                // the same extension.
                retValue = false;
                MessageHelper.Instance.ToolTipMessage(this.txtExtValueName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.ExtensionValueNameDuplicate"), 3000, new Point(0, -40));
            }
            return retValue;
        }
        #endregion

        /// <summary>
        /// Extension Change 'aa' to '.aa'
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        private string makeExt(string ext)
        {
            // Adds a leading dot when it is missing and lowercases the result: "Csv" gives ".csv",
            // ".Log" gives ".log", and an empty string stays empty.
            if (!string.IsNullOrEmpty(ext))
            {
                if (ext[0] != '.')
                {
                    ext = ext.Insert(0, ".");
                }
            }

            // Lowercasing happens after the dot is inserted, so the returned form is always
            // lowercase.
            return ext.ToLower();
        }
        #endregion
    }
}
