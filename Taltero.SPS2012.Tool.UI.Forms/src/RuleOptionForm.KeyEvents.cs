/*
 * Edits the tool's rule options, held in shared singleton lists of path, extension, rename, file
 * and script items, through one tab per kind. Each tab has its own add, delete and selection
 * handlers that change those lists at once and then redraw the matching list box or grid. The OK
 * handler first commits whatever is still typed on the current tab, using the same validation
 * helpers, and runs the file or script save handler for tabs 3 and 4. It then serializes both
 * option managers and closes. A false Tag on the clicked control stops OK before anything is
 * written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Taltero.FS2012.Common;
using Taltero.FS2012.Common.Util;
using Taltero.FS2012.Common.IO;
using Taltero.SPS2012.Tool.UI.Common;
using Taltero.SPS2012.Tool.UI.Core;
using Taltero.SPS2012.Tool.UI.Controls;
using OptionManager = Taltero.SPS2012.Tool.UI.Core.OptionManager;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public partial class RuleOptionForm : FSForm 
    {
        #region Common Event
        /// <summary>
        /// Only the tab shown at the moment of the click is committed; text left in the boxes of
        /// other tabs is ignored. A failed validation returns without saving or closing, so the
        /// user can correct the input.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Tab index 0 is paths, 1 extensions, 2 renames, 3 file items and 4 scripts; any
                // other index commits nothing but still saves and closes.
                switch (fsTabControl1.SelectedIndex)
                {
                    case 0:
                        // Either box being non-empty is enough to validate, so a key typed without
                        // a value, or the reverse, goes through the path validation instead of
                        // being dropped.
                        if (!string.IsNullOrEmpty(txtPathKeyName.Text) || !string.IsNullOrEmpty(txtPathValueName.Text))
                        {
                            MessageHelper.Instance.RemoveToolTip();
                            if (!ValidiationCheckPath())
                                return;

                            // Both sides are lowered, so "Temp" and "TEMP" count as the same key
                            // and lead to the overwrite question instead of a second entry.
                            if (OptionManager.Instance.PathItemList.Select(x => x.Key.ToLower()).Contains(txtPathKeyName.Text.ToLower()))
                            {
                                // Only a Yes answer changes the list; with any other answer the
                                // existing value stays, and the method still goes on to save and
                                // close.
                                DialogResult message = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Information.RuleOption.PathKeyNameInsert"), EnumButtonType.YesNo);
                                switch (message)
                                {
                                    case DialogResult.Yes:
                                        // The index comes from the first item whose lowered key
                                        // matches, so only that item's value is replaced and its
                                        // key keeps its original casing.
                                        int idx = OptionManager.Instance.PathItemList.IndexOf(OptionManager.Instance.PathItemList.Where(x => x.Key.ToLower() == txtPathKeyName.Text.ToLower()).First());
                                        OptionManager.Instance.PathItemList[idx].Value = txtPathValueName.Text;
                                        break;
                                }
                            }
                            else
                            {
                                OptionManager.Instance.PathItemList.Add(new OptionPathItem(txtPathKeyName.Text, txtPathValueName.Text));
                            }
                        }
                        break;
                    case 1:
                        if (!string.IsNullOrEmpty(txtExtKeyName.Text) || !string.IsNullOrEmpty(txtExtValueName.Text))
                        {
                            // The key is added and selected before the value, so the value goes
                            // to the key just typed, or to the selected key when none is typed.
                            if (!string.IsNullOrEmpty(txtExtKeyName.Text))
                            {
                                MessageHelper.Instance.RemoveToolTip();
                                if (!ValidationCheckExtensionKey())
                                    return;
                                OptionManager.Instance.ExtensionItemList.Add(new OptionExtensionItem(txtExtKeyName.Text, new List<string>()));
                                ExtensionKeyRender();
                                // Selecting the last item, where the key just added is taken to
                                // end up after redrawing, is what lets the value step below attach
                                // to that new key.
                                lbxExtKey.SelectedIndex = lbxExtKey.Items.Count - 1;
                            }

                            if (!string.IsNullOrEmpty(txtExtValueName.Text))
                            {
                                MessageHelper.Instance.RemoveToolTip();
                                if (!ValidationCheckExtensionValue())
                                    return;
                                // Unlike the path tab, the key is matched by exact case against
                                // the selected list-box text, and the typed text passes through
                                // makeExt before it is added.
                                OptionManager.Instance.ExtensionItemList.Where(x => x.Key == lbxExtKey.SelectedItem.ToString()).First().Value.Add(makeExt(txtExtValueName.Text));
                            }
                        }
                        break;
                    case 2:
                        // Any one of the three boxes being filled starts the commit; the key and
                        // the old/new pair are handled separately below.
                        if (!string.IsNullOrEmpty(txtRenameKeyName.Text) || !string.IsNullOrEmpty(txtOldName.Text) || !string.IsNullOrEmpty(txtNewName.Text) )
                        {
                            if (!string.IsNullOrEmpty(txtRenameKeyName.Text))
                            {
                                MessageHelper.Instance.RemoveToolTip();
                                if (!ValidationCheckRenameKey())
                                    return;
                                OptionManager.Instance.RenameItemList.Add(new OptionRenameItem(txtRenameKeyName.Text, new List<FKeyValuePair<string, string>>()));
                                RenameKeyRender();
                                lbxRenameKey.SelectedIndex = lbxRenameKey.Items.Count - 1;
                            }

                            // One side of the pair is enough to reach the validation; a passing
                            // pair is appended to the rename list of the selected key, which may
                            // be the key just added above.
                            if (!string.IsNullOrEmpty(txtOldName.Text) || !string.IsNullOrEmpty(txtNewName.Text))
                            {
                                MessageHelper.Instance.RemoveToolTip();
                                if (!ValidationCheckRenameValue())
                                    return;
                                OptionManager.Instance.RenameItemList.Where(x => x.Key == lbxRenameKey.SelectedItem.ToString()).First().Value.Add(new FKeyValuePair<string, string>(txtOldName.Text, txtNewName.Text));
                            }
                        }
                        break;
                    case 3:
                        // A new file key starts with an empty pair; no redraw or selection
                        // follows, so the value step below does not switch to this key.
                        if (!string.IsNullOrEmpty(txtFileItemKey.Text) )
                        {
                            MessageHelper.Instance.RemoveToolTip();
                            if (!ValidationCheckFileItemKey())
                                return;
                            OptionManager.Instance.FileItemList.Add(new OptionFileItem(txtFileItemKey.Text, new FKeyValuePair<string, string>()));
                        }

                        // The value is written only when a key is selected in the list box, and
                        // always to that selected key, even if a different key was just added.
                        if (!string.IsNullOrEmpty(txtFileItemValue.Text) && lbxFileItemKey.SelectedItem != null)
                        {
                            string listKey = lbxFileItemKey.SelectedItem.ToString();
                            // Nothing is written when the selected key already holds this exact
                            // value name. Otherwise the key's single pair is replaced outright by
                            // the typed name and the text of the content box.
                            if(OptionManager.Instance.FileItemList.Where(x => x.Key == listKey).Where(x => x.Value.Key == txtFileItemValue.Text).Count() == 0)
                            {
                                MessageHelper.Instance.RemoveToolTip();
                                if (!ValidationCheckFileValue())
                                {
                                    (sender as Control).Tag = false;
                                    return;
                                }
                                OptionManager.Instance.FileItemList.Where(x => x.Key == lbxFileItemKey.SelectedItem.ToString()).First().Value = new FKeyValuePair<string, string>(txtFileItemValue.Text, rtbxFileContext.Text);
                            }
                        }
                        break;

                    case 4:
                        // A new script key starts with a Script whose source is empty.
                        if (!string.IsNullOrEmpty(txtScriptKey.Text))
                        {
                            MessageHelper.Instance.RemoveToolTip();
                            if (!ValidationCheckScriptItemKey())
                                return;
                            OptionManager.Instance.DynamicScriptItemList.Add(new OptionDynamicScriptItem(txtScriptKey.Text, new Script(string.Empty)));
                        }

                        if (!string.IsNullOrEmpty(txtScriptValue.EditText) && lbxScriptKey.SelectedItem != null)
                        {
                            string skey = lbxScriptKey.SelectedItem.ToString();
                            // Nothing is written when the selected key already has exactly this
                            // source text; otherwise the first item with that key gets its
                            // SourceCode overwritten.
                            if (OptionManager.Instance.DynamicScriptItemList.Where(x => x.Key == skey && x.Value.SourceCode == txtScriptValue.EditText).Count() == 0)
                            {
                                MessageHelper.Instance.RemoveToolTip();
                                if (!ValidationCheckScriptValue())
                                {
                                    (sender as Control).Tag = false;
                                    return;
                                }
                                OptionManager.Instance.DynamicScriptItemList.Where(x => x.Key == lbxScriptKey.SelectedItem.ToString()).First().Value.SourceCode = txtScriptValue.EditText;
                            }
                        }
                        break;
                }
                (sender as Control).Tag = true;
                // Tabs 3 and 4 also run their own save handlers, but only when a key is selected.
                if (fsTabControl1.SelectedIndex == 3 && lbxFileItemKey.SelectedItem != null)
                {
                    btnFileItemValueSave_Click(sender, e);
                }

                if (fsTabControl1.SelectedIndex == 4 && lbxScriptKey.SelectedItem != null)
                {
                    btnScriptSave_Click(sender, e);
                }

                if (!(bool)(sender as Control).Tag)
                    return;
                // Both option managers are written, first the common one and then the tool's core
                // one, so changes in either set of lists are persisted.
                FS2012.Common.OptionManager.Instance.Serialize();
                Core.OptionManager.Instance.Serialize();

                // When the MakeRuleForm instance is visible, the owner form is refreshed so it
                // reflects the edited options before this dialog closes.
                if (MakeRuleForm.Instance.Visible)
                {
                    (Owner as MakeRuleForm).Update();
                }

                Close();
                // The m_Instance field is cleared after closing.
                m_Instance = null;
            }
            catch (Exception ex)
            {
                // Any exception in the commit is shown with its message, the exception and the
                // current method, and the dialog stays open.
                MessageHelper.Instance.DisplayError(ex.Message, string.Empty, ex, System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Cancel skips serialization only. Items already added or removed in the shared lists by
        /// the tab buttons stay changed in memory.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                m_Instance = null;
                Close();
            }
            catch
            {
            }
        }
        #endregion

        #region Common Method
        private void fsTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Leaving a tab clears the IsModify flag before the new tab is drawn.
                if (IsModify)
                    IsModify = false;
                // Only the key list of the tab now shown is redrawn; indices outside 0 to 4 draw
                // nothing.
                switch (fsTabControl1.SelectedIndex)
                {
                    case 0:
                        PathKeyRender();
                        break;
                    case 1:
                        ExtensionKeyRender();
                        break;
                    case 2:
                        RenameKeyRender();
                        break;
                    case 3:
                        FileKeyRender();
                        break;
                    case 4:
                        ScriptKeyRender();
                        break;

                }
            }
            catch
            {
            }
        }
        #endregion

        // Path Key Values
        #region Path Key Event
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
                // The dialog is disposed by the using block; only an OK result copies the chosen
                // folder into the path value box, and cancelling leaves the box unchanged.
                using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
                {
                    if (folderDlg.ShowDialog() == DialogResult.OK)
                    {
                        txtPathValueName.Text = folderDlg.SelectedPath;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This handler runs the same validation and case-insensitive add-or-overwrite as OK on tab
        /// 0. It validates even when both boxes are empty, and afterwards redraws the grid, clears
        /// both boxes and returns focus to the key box for the next entry.
        /// </summary>
        private void btnPathKeyAdd_Click(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
                if (!ValidiationCheckPath())
                    return;
                if (OptionManager.Instance.PathItemList.Select(x => x.Key.ToLower()).Contains(txtPathKeyName.Text.ToLower()))
                {
                    DialogResult message = MessageHelper.Instance.DisplayConfirm(ResourceManager.GetString("Tool.Information.RuleOption.PathKeyNameInsert"), EnumButtonType.YesNo);
                    switch (message)
                    {
                        case DialogResult.Yes:
                            int idx = OptionManager.Instance.PathItemList.IndexOf(OptionManager.Instance.PathItemList.Where(x => x.Key.ToLower() == txtPathKeyName.Text.ToLower()).First());
                            OptionManager.Instance.PathItemList[idx].Value = txtPathValueName.Text;
                            break;
                    }
                }
                else
                {
                    OptionManager.Instance.PathItemList.Add(new OptionPathItem(txtPathKeyName.Text, txtPathValueName.Text));
                }

                PathKeyRender();
                txtPathKeyName.Text = string.Empty;
                txtPathValueName.Text = string.Empty;
                txtPathKeyName.Focus();
            }
            catch
            {
            }
        }

        private void btnPathKeyDelete_Click(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
                if (OptionManager.Instance.PathItemList.Count > 0)
                {
                    // Invalidate requests a repaint of the form before the grid is read.
                    Invalidate();
                    string key = string.Empty;
                    if (grdPathList.SelectedRows != null)
                    {
                        // The key is read from column 0 of the first selected row.
                        int rowindex = grdPathList.Rows.IndexOf(grdPathList.SelectedRows[0]);
                        key = grdPathList[0, rowindex].Value as string;
                    }
                    if (!string.IsNullOrEmpty(key))
                    {
                        // The log, filter and compress default keys, whose names come from
                        // resources, cannot be deleted. Trying to delete one shows a tooltip
                        // instead, for 3000 ms, drawn 40 pixels above the delete button.
                        if (key != ResourceManager.GetString("Tool.Display.RuleOption.LogDefaultKey") && key != ResourceManager.GetString("Tool.Display.RuleOption.FilterDefaultKey") && key != ResourceManager.GetString("Tool.Display.RuleOption.CompressDefaultKey"))
                        {
                            // Removal matches the key by exact case. If no item has this key,
                            // First throws, the empty catch ends the click, and the list is left
                            // unchanged.
                            OptionPathItem tmp = OptionManager.Instance.PathItemList.Where(x => x.Key == key).First();
                            OptionManager.Instance.PathItemList.Remove(tmp);
                            PathKeyRender();
                        }
                        else
                        {
                            MessageHelper.Instance.ToolTipMessage(btnPathKeyDelete, ToolTipIcon.None, string.Empty, string.Format("{0} {1}", key, ResourceManager.GetString("Tool.Validation.RuleOption.PathKeyDefaultNotDelete")), 3000, new System.Drawing.Point(0, -40));
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        // Extension Key Values
        #region Extension Key Event
        void lbxExtKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
                // Changing the selected extension key redraws the value list so it shows that
                // key's extensions.
                ExtensionValueRender();
            }
            catch
            {
            }
        }

        private void btnExtItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
                // The new key starts with an empty extension list and is then selected. That
                // redraws its empty value list, and both boxes are cleared for the next entry.
                if (!ValidationCheckExtensionKey())
                    return;
                OptionManager.Instance.ExtensionItemList.Add(new OptionExtensionItem(txtExtKeyName.Text, new List<string>()));
                ExtensionKeyRender();
                lbxExtKey.SelectedIndex = lbxExtKey.Items.Count - 1;
                txtExtKeyName.Text = string.Empty;
                txtExtValueName.Text = string.Empty;
            }
            catch
            {
            }
        }

        private void btnExtKeyDelete_Click(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
                if (OptionManager.Instance.ExtensionItemList.Count > 0)
                {
                    string key = string.Empty;
                    if (lbxExtKey.SelectedItem != null)
                    {
                        key = lbxExtKey.SelectedItem.ToString();
                    }
                    if (!string.IsNullOrEmpty(key))
                    {
                        // The whole item goes, so every extension stored under that key is removed
                        // with it.
                        OptionExtensionItem tmp = OptionManager.Instance.ExtensionItemList.Where(x => x.Key == key).First();
                        OptionManager.Instance.ExtensionItemList.Remove(tmp);
                        ExtensionKeyRender();
                    }
                }
            }
            catch
            {
            }
        }

        private void btnExtAdd_Click(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
                if (!ValidationCheckExtensionValue())
                    return;
                // The extension goes to the key selected in the list box after passing through
                // makeExt, and the value box is cleared so the same text is not added twice by
                // accident.
                OptionManager.Instance.ExtensionItemList.Where(x => x.Key == lbxExtKey.SelectedItem.ToString()).First().Value.Add(makeExt(txtExtValueName.Text));
                ExtensionValueRender();
                txtExtValueName.Text = string.Empty;
            }
            catch
            {
            }
        }

        private void btnExtDelete_Click(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
                if (OptionManager.Instance.ExtensionItemList.Count > 0)
                {
                    if (lbxExtKey.SelectedItem != null)
                    {
                        string value = string.Empty;
                        if (lbxExtValue.SelectedItem != null)
                        {
                            value = lbxExtValue.SelectedItem.ToString();
                        }
                        if (!string.IsNullOrEmpty(value))
                        {
                            // List.Remove deletes only the first matching string, so a value
                            // stored twice under one key needs two deletes.
                            List<string> data = OptionManager.Instance.ExtensionItemList.Where(x => x.Key == lbxExtKey.SelectedItem.ToString()).First().Value;
                            if (data != null)
                            {
                                data.Remove(value);
                                ExtensionValueRender();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        // Rename Key Values
        #region Rename Key Event
        private void btnRenameKeyAdd_Click(object sender, EventArgs e)
        {
            try
            {
                MessageHelper.Instance.RemoveToolTip();
                if (!ValidationCheckRenameKey())
                    return;
                // The new rename key starts with no old/new pairs and is selected as the last
                // list-box item. The key box and both name boxes are then cleared.
                OptionManager.Instance.RenameItemList.Add(new OptionRenameItem(txtRenameKeyName.Text, new List<FKeyValuePair<string, string>>()));
                RenameKeyRender();
                lbxRenameKey.SelectedIndex = lbxRenameKey.Items.Count - 1;
                txtRenameKeyName.Text = string.Empty;
                txtOldName.Text = string.Empty;
                txtNewName.Text = string.Empty;
            }
            catch
            {
            }
        }
        #endregion
    }
}
