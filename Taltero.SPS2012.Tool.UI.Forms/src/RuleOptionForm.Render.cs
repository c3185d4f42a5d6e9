/*
 * Drawing and input checks for the rule option form, covering three groups held by
 * OptionManager.Instance: rename rules, file filter items and dynamic scripts. Each group follows
 * the same path. A key render fills a list box with the group's keys. A value render looks up the
 * entry for the list box's selected key and shows it. Validation methods read the input controls,
 * show a tooltip message on the failing control and return false on the first failed check. Value
 * renders and value checks read SelectedItem, so the key list must be drawn and an item selected
 * before they run.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.FS2012.Common.IO;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.SPS2012.Tool.UI.Core;
using OptionManager = Taltero.SPS2012.Tool.UI.Core.OptionManager;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    /// <summary>
    /// 規則条件フォームクラスです
    /// </summary>
    public partial class RuleOptionForm : FSForm
    {
        /// <summary>
        /// 置換条件キー名リストを描画します
        /// </summary>
        private void RenameKeyRender()
        {
            // When there are no rename groups, the list box is cleared with a null DataSource
            // rather than bound to an empty list.
            if (OptionManager.Instance.RenameItemList.Count > 0)
            {
                // Only the group keys are bound. ToList turns the projection into a list, because
                // a list box DataSource must be a list and cannot be a lazy query.
                this.lbxRenameKey.DataSource = OptionManager.Instance.RenameItemList.Select(x => x.Key).ToList();
            }
            else
            {
                this.lbxRenameKey.DataSource = null;
            }
        }

        /// <summary>
        /// 置換条件を描画します
        /// </summary>
        private void RenameValueRender()
        {
            // Both counts are checked, so the grid is cleared when either the list box or the
            // option list is empty. The lookup below also needs SelectedItem to be non-null and
            // its text to match a stored group key, since First throws when nothing matches.
            if (lbxRenameKey.Items.Count >0 && OptionManager.Instance.RenameItemList.Count > 0)
            {
                // 置換条件取得
                var values = OptionManager.Instance.RenameItemList.Where(x => x.Key == lbxRenameKey.SelectedItem.ToString()).First().Value.ToList();
                // Each pair becomes an anonymous object whose Key and Value properties turn into
                // grid columns 0 and 1. The header lines below rely on that order for the before
                // and after captions.
                var dataSource = values.Select(row => new { Key = row.Key, Value = row.Value });

                // 置換条件データグリッドビュー設定
                this.grdRenameRule.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

                // ToArray gives the grid a bindable list. Auto-size mode was set to AllCells just
                // before, so the columns take their content widths, which the width check below
                // compares against.
                this.grdRenameRule.DataSource = dataSource.ToArray();
                this.grdRenameRule.Columns[0].HeaderText = ResourceManager.GetString("Tool.Display.RuleOption.Before");
                this.grdRenameRule.Columns[1].HeaderText = ResourceManager.GetString("Tool.Display.RuleOption.After");

                // 基本列幅を計算、及びデータグリッドビュー列幅を設定
                if (this.grdRenameRule.Columns[0] != null)
                {
                    // Each column aims for half the grid width; a 400-pixel grid gives halves of
                    // 200 when no vertical scroll bar is shown.
                    int columnWidht = this.grdRenameRule.Width / 2;
                    bool vSrcollVisible = false;
                    int vSrcollWidth = 0;

                    // 垂直スクロールバーの表示状態確認
                    foreach (Control typeControl in this.grdRenameRule.Controls)
                    {
                        // The vertical scroll bar is found among the grid's child controls by
                        // exact type, and the first VScrollBar found supplies both its visibility
                        // and its width.
                        Type t = typeControl.GetType();
                        if (t == typeof(VScrollBar))
                        {
                            vSrcollVisible = typeControl.Visible;
                            vSrcollWidth = typeControl.Width;
                            break;
                        }
                    }

                    // 垂直スクロールバーが表示の場合
                    if (vSrcollVisible == true)
                    {
                        // 全体表示領域幅-ScoreBox幅で再計算
                        columnWidht = (this.grdRenameRule.Width - vSrcollWidth) / 2 + 1;
                    }

                    // 全体幅が列幅の合計値を超えているか判断
                    int totalColumnsWitdh = this.grdRenameRule.Columns[0].Width + this.grdRenameRule.Columns[1].Width;

                    // 全体幅が列幅の合計値を超えている場合
                    if (totalColumnsWitdh <= columnWidht * 2)
                    {
                        // Reached when the content widths fit within two halves. Fixed mode stops
                        // the grid resizing columns to content, and each column gets the half
                        // width less 2. Worked example: a 400-pixel grid gives halves of 200 and
                        // columns of 198. With a visible 17-pixel scroll bar the half is (400 -
                        // 17) / 2 + 1 = 192, so each column is 190.
                        this.grdRenameRule.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                        // 固定列幅を設定
                        columnWidht = columnWidht - 2;
                        this.grdRenameRule.Columns[0].Width = columnWidht;
                        this.grdRenameRule.Columns[1].Width = columnWidht;
                    }
                    // 未超過
                    else
                    {
                        // When the auto-sized content is wider than the two halves, AllCells
                        // stays, so every column keeps its content width instead of being cut down
                        // to half.
                        this.grdRenameRule.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    }

                }
            }
            else
            {
                // The grid is emptied when there is no group or no key to show.
                this.grdRenameRule.DataSource = null;
            }
        }

        /// <summary>
        /// 置換条件キー名バリデーションチェックします
        /// </summary>
        /// <returns></returns>
        private bool ValidationCheckRenameKey()
        {
            bool result = true;

            string reanameKeyName = this.txtRenameKeyName.Text;

            // 入力が空場合
            if (string.IsNullOrEmpty(reanameKeyName))
            {
                result = false;

                // An empty name shows its message and returns at once, so the duplicate check
                // never runs on empty input and only one message appears.
                MessageHelper.Instance.ToolTipMessage(this.txtRenameKeyName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.RenameKeyNameEmpty"),
                    3000, new Point(0, -40));

                return result;
            }

            // キー名既に存在場合
            if (OptionManager.Instance.RenameItemList.Select(x => x.Key).Contains(reanameKeyName))
            {
                // Names are compared with default string equality, so the duplicate check is exact
                // and case-sensitive: with "Rule" stored, "rule" passes.
                result = false;

                MessageHelper.Instance.ToolTipMessage(this.txtRenameKeyName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.RenameKeyNameDuplicate"),
                    3000, new Point(0, -40));
            }

            return result;
        }

        /// <summary>
        /// 置換条件バリデーションチェックします
        /// </summary>
        /// <returns></returns>
        private bool ValidationCheckRenameValue()
        {
            bool result = true;

            string oldName = this.txtOldName.Text;
            string newName = this.txtNewName.Text;
            string key = string.Empty;
            // The query is deferred, and the lambda captures the variable key rather than its
            // current value. So when First runs in the duplicate check, it filters by the selected
            // key assigned below, not by the empty string.
            var renameItemExist = OptionManager.Instance.RenameItemList.Where(x => x.Key == key);

            if (this.lbxRenameKey.SelectedItem != null)
            {
                key = this.lbxRenameKey.SelectedItem.ToString();
            }

            // 置換条件キー名空欄場合
            if (this.lbxRenameKey.Items.Count == 0)
            {
                // A missing group list and a missing selection both report the same message on the
                // key list box.
                result = false;
                MessageHelper.Instance.ToolTipMessage(this.lbxRenameKey, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.RenameKeyItemEmpty"),
                    3000, new Point(0, -40));

                return result;
            }

            // 置換条件キー名空欄場合
            if (string.IsNullOrEmpty(key))
            {
                result = false;
                MessageHelper.Instance.ToolTipMessage(this.lbxRenameKey, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.RenameKeyItemEmpty"),
                    3000, new Point(0, -40));

                return result;
            }

            // 置換前文字空欄場合
            if (string.IsNullOrEmpty(oldName))
            {
                // Only the before-text is required; an empty after-text passes every check in this
                // method.
                result = false;
                MessageHelper.Instance.ToolTipMessage(this.txtOldName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.RenameValueOldEmpty"),
                    3000, new Point(0, -40));

                return result;
            }

            // 置換条件既に存在場合
            if (renameItemExist.First().Value.Contains(new FKeyValuePair<string, string>(oldName, newName)) 
                || renameItemExist.First().Value.Select(x => x.Key).Contains(oldName))
            {
                // A rule is rejected whenever its before-text is already a key in the selected
                // group, whatever its after-text. For example, with ("a", "b") stored, both ("a",
                // "b") and ("a", "c") fail.
                result = false;
                MessageHelper.Instance.ToolTipMessage(this.txtOldName, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.RenameValueOldDuplicate"),
                    3000, new Point(0, -40));
            }

            return result;
        }

        /// <summary>
        /// ファイル勝因止めキー名リストを描画します
        /// </summary>
        private void FileKeyRender()
        {
            // Same pattern as the rename key list, applied to the file filter items.
            if (OptionManager.Instance.FileItemList.Count > 0)
            {
                this.lbxFileItemKey.DataSource = OptionManager.Instance.FileItemList.Select(x => x.Key).ToList();
            }
            else
            {
                this.lbxFileItemKey.DataSource = null;
            }
        }

        /// <summary>
        /// ファイル勝因止め条件を描画します
        /// </summary>
        private void FileValueRender()
        {
            // Each file item key maps to a single pair: its Key fills txtFileItemValue and its
            // Value fills the rich text box. As with the rename grid, First needs a selected item
            // that matches a stored key.
            if (lbxFileItemKey.Items.Count > 0 && OptionManager.Instance.FileItemList.Count > 0)
            {
                // ファイル絞込条件取得
                var value = OptionManager.Instance.FileItemList.Where(x => x.Key == lbxFileItemKey.SelectedItem.ToString()).First().Value;

                // ファイル絞込条件描画
                this.txtFileItemValue.Text = value.Key;
                this.rtbxFileContext.Text = value.Value;
               
            }
            else
            {
                // Both fields are blanked when nothing can be shown, so text from a previously
                // shown item does not remain.
                this.txtFileItemValue.Text = string.Empty;
                this.rtbxFileContext.Text = string.Empty;
            }
        }

        /// <summary>
        /// ファイル絞込条件キー名バリデーションチェックします
        /// </summary>
        /// <returns></returns>
        private bool ValidationCheckFileItemKey()
        {
            bool result = true;

            string fileItemKeyName = this.txtFileItemKey.Text;

            // 入力が空場合
            if (string.IsNullOrEmpty(fileItemKeyName))
            {
                result = false;

                MessageHelper.Instance.ToolTipMessage(this.txtFileItemKey, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.FileKeyNameEmpty"),
                    3000, new Point(0, -40));

                return result;
            }

            // キー名既に場合
            if (OptionManager.Instance.FileItemList.Select(x => x.Key).Contains(fileItemKeyName))
            {
                // Same empty-then-duplicate order as the rename key check, using exact string
                // comparison against the file item keys.
                result = false;

                MessageHelper.Instance.ToolTipMessage(this.txtFileItemKey, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.FileKeyNameDuplicate"),
                    3000, new Point(0, -40));
            }

            return result;
        }

        /// <summary>
        /// ファイル絞込条件バリデーションチェックします
        /// </summary>
        /// <returns></returns>
        private bool ValidationCheckFileValue()
        {
            bool result = true;

            string fileItemValueName = this.txtFileItemValue.Text;

            // 入力が空場合
            if (string.IsNullOrEmpty(fileItemValueName))
            {
                result = false;

                // Only the value text box is checked for emptiness; the rich text box content is
                // not validated here.
                MessageHelper.Instance.ToolTipMessage(this.txtFileItemValue, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.FileValueNameEmpty"),
                    3000, new Point(0, -40));

                return result;
            }

            return result;
        }

        /// <summary>
        /// スクリプト条件キー名リストを描画します
        /// </summary>
        private void ScriptKeyRender()
        {
            // Same pattern again, applied to the dynamic script keys.
            if (OptionManager.Instance.DynamicScriptItemList.Count > 0)
            {
                this.lbxScriptKey.DataSource = OptionManager.Instance.DynamicScriptItemList.Select(x => x.Key).ToList();
            }
            else
            {
                this.lbxScriptKey.DataSource = null;
            }
        }

        /// <summary>
        /// スクリプト条件キー名バリデーションチェックします
        /// </summary>
        /// <returns></returns>
        private bool ValidationCheckScriptItemKey()
        {
            bool result = true;

            string scriptKeyName = this.txtScriptKey.Text;

            // 入力が空場合
            if (string.IsNullOrEmpty(scriptKeyName))
            {
                result = false;

                MessageHelper.Instance.ToolTipMessage(this.txtScriptKey, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.ScriptKeyNameEmpty"),
                    3000, new Point(0, -40));

                return result;
            }

            // キー名既に存在場合
            if (OptionManager.Instance.DynamicScriptItemList.Select(x => x.Key).Contains(scriptKeyName))
            {
                // As in the other key checks, the duplicate test runs only after the empty test
                // has passed, and it compares names exactly.
                result = false;

                MessageHelper.Instance.ToolTipMessage(this.txtScriptKey, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.ScriptKeyNameDuplicate"),
                    3000, new Point(0, -40));
            }

            return result;
        }

        /// <summary>
        /// スクリプト条件を描画します
        /// </summary>
        private void ScriptValueRender()
        {
            // The change handler is detached while EditText is loaded from stored data, so loading
            // a script does not fire txtScriptValue_EditTextChanged. It is attached again after
            // both branches.
            this.txtScriptValue.EditTextChanged -= txtScriptValue_EditTextChanged;

            if (lbxScriptKey.Items.Count > 0 && OptionManager.Instance.DynamicScriptItemList.Count > 0)
            {
                Script value = OptionManager.Instance.DynamicScriptItemList.Where(x => x.Key == lbxScriptKey.SelectedItem.ToString()).First().Value;

                // The editor shows the stored SourceCode of the script whose key is selected;
                // First needs that key to exist.
                this.txtScriptValue.EditText = value.SourceCode;
            }
            else
            {
                this.txtScriptValue.EditText = string.Empty;
            }
            this.txtScriptValue.EditTextChanged += txtScriptValue_EditTextChanged;
        }

        /// <summary>
        /// スクリプト条件バリデーションチェックします
        /// </summary>
        /// <returns></returns>
        private bool ValidationCheckScriptValue()
        {
            // With no selected key the method returns false without showing any tooltip.
            if (lbxScriptKey.SelectedItem != null)
            {
                string scriptKey = lbxScriptKey.SelectedItem.ToString();

                // The stored Script object compiles the edited text. The second argument is built
                // from the key with spaces replaced, so the key "My Rule" gives "FNMy_Rule()".
                Script value = OptionManager.Instance.DynamicScriptItemList.Where(x => x.Key == lbxScriptKey.SelectedItem.ToString()).First().Value;
                
                // コンパイルを行います
                if(!value.Compile(txtScriptValue.EditText, "FN" + scriptKey.Replace(" ","_") + "()"))
                {
                    // A failed compile shows the syntax message on the editor and rejects the
                    // input, using the same tooltip arguments as the other checks.
                    MessageHelper.Instance.ToolTipMessage(this.txtScriptValue, ToolTipIcon.None, string.Empty, ResourceManager.GetString("Tool.Validation.RuleOption.ScriptSyntaxWrong"),
                    3000, new Point(0, -40));
                    return false;
                }
                return true;
            }
            return false;
            
        }

        /// <summary>
        /// 規則条件フォームインスタンスヌル設定処理
        /// </summary>
        internal void SetNull()
        {
            // Drops the reference to this form kept in m_Instance.
            m_Instance = null;
        }

        /// <summary>
        /// 内部のコンポーネントディスポーザブルを実行し、オーバーライドされたdisposeメソッドの例です
        /// </summary>
        /// <param name="disposing">disposingによるtrueのリソースを解放、その他を解放する場合false</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true. The base class is
            // called in both cases so that its own cleanup still runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
