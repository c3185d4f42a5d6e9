/*
 * Resizes WinForms controls to fit their text and lines them up in a row, either left to right or
 * right to left. A control's width is its text width from TextRenderer plus addWidth, except that
 * text boxes, masked text boxes, combo boxes and controls with empty text keep their current
 * width. The group methods step through a list, placing each control SideGap away from the one
 * before it. The Fixed variants then correct one end control so the row keeps its outer edges. The
 * Mirror variants give controls at the same position in several lists the widest width measured
 * there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace Taltero.FS2012.Common
{
    public class ControlSetting
    {
        /// <summary>
        /// Lays the controls out in list order, each sized to its measured width capped at
        /// LimitWidth. The first control keeps its position and every later one is moved to follow
        /// it, while Y coordinates are left as they are. A null list does nothing.
        /// </summary>
        public static void GroupSetting(List<Control> controls, bool RightToLeft, int addWidth, int SideGap, int LimitWidth)
        {
            if (controls == null)
            {
                return;
            }
            // x stays -1 until the first control is done, so that control is resized where it
            // stands and only later controls are repositioned.
            int x = -1;
            int SetWidth = 0;

            if (RightToLeft)
            {
                // Reverse works on the caller's list, which is left in reversed order after the
                // call; the originally last control becomes the anchor that keeps its right edge.
                controls.Reverse();
                int FixedWidth = 0, MoveWidth = 0;
                foreach (Control control in controls)
                {
                    if (x > -1)
                    {
                        // Puts this control's right edge, at its current width, on the previous
                        // control's left edge minus SideGap; the width change below keeps that
                        // right edge.
                        control.Location = new Point(x - control.Width, control.Location.Y);
                    }
                    SetWidth = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
                    // For these control kinds the measured text width is discarded and the current
                    // width is used.
                    if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
                    {
                        SetWidth = control.Width;
                    }
                    // The cap is applied after the exception above, so a text box wider than
                    // LimitWidth is narrowed to LimitWidth as well.
                    SetWidth = SetWidth > LimitWidth ? LimitWidth : SetWidth;
                    FixedWidth = control.Width;
                    // Shifting by the width difference keeps the right edge fixed while the width
                    // changes. Example: X 300 and width 100 (right edge 400) with a measured 80
                    // gives MoveWidth 20, so the control ends at X 320 with width 80, still ending
                    // at 400.
                    MoveWidth = FixedWidth - SetWidth;
                    control.Width = SetWidth;
                    control.Location = new Point(control.Location.X + MoveWidth, control.Location.Y);
                    // With SideGap 5, a control now starting at X 320 makes the next control end
                    // at 315.
                    x = control.Location.X - SideGap;
                }
            }
            else
            {
                foreach (Control control in controls)
                {
                    if (x > -1)
                    {
                        control.Location = new Point(x, control.Location.Y);
                    }

                    SetWidth = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
                    if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
                    {
                        SetWidth = control.Width;
                    }
                    SetWidth = SetWidth > LimitWidth ? LimitWidth : SetWidth;
                    control.Width = SetWidth;
                    // Left to right the left edge is fixed, so the next control starts SideGap
                    // past this one's new right edge. Example: X 10, width 50 and SideGap 5 put
                    // the next control at X 65.
                    x = control.Location.X + SetWidth + SideGap;
                }
            }
        }
        /// <summary>
        /// Same layout as the overload above but without the LimitWidth cap, so measured widths are
        /// used as they are.
        /// </summary>
        public static void GroupSetting(List<Control> controls, bool RightToLeft, int addWidth, int SideGap)
        {
            if (controls == null)
            {
                return;
            }
            int x = -1;
            int SetWidth = 0;

            if (RightToLeft)
            {
                controls.Reverse();
                int FixedWidth = 0, MoveWidth = 0;
                foreach (Control control in controls)
                {
                    if (x > -1)
                    {
                        control.Location = new Point(x - control.Width, control.Location.Y);
                    }
                    SetWidth = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
                    if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
                    {
                        SetWidth = control.Width;
                    }
                    FixedWidth = control.Width;
                    MoveWidth = FixedWidth - SetWidth;
                    control.Width = SetWidth;
                    control.Location = new Point(control.Location.X + MoveWidth, control.Location.Y);
                    x = control.Location.X - SideGap;
                }
            }
            else
            {
                foreach (Control control in controls)
                {
                    if (x > -1)
                    {
                        control.Location = new Point(x, control.Location.Y);
                    }

                    SetWidth = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
                    if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
                    {
                        SetWidth = control.Width;
                    }
                    control.Width = SetWidth;
                    x = control.Location.X + SetWidth + SideGap;
                }
            }
        }
        /// <summary>
        /// 전체 컨트롤 너비 유지  / 첫번째 Control이 움직이기 때문에 사용시 주의
        /// </summary>
        /// <param name="controls"></param>
        /// <param name="RightToLeft"></param>
        /// <param name="addWidth"></param>
        /// <param name="SideGap"></param>
        public static void GroupSettingFixed(List<Control> controls, bool RightToLeft, int addWidth, int SideGap)
        {
            // Lays out like GroupSetting without a cap, then corrects the control at the far end
            // so the row keeps both outer edges. The list must hold at least one control, because
            // the anchor edge is read from its last element before the loop.
            if (controls == null)
            {
                return;
            }

            int x = -1;
            int fixedX = 0;
            int SetWidth;
            int LastWidth;
            int FixedWidth;
            int MoveWidth;
            int LineGabWidth;

            if (RightToLeft)
            {
                controls.Reverse();
                // After the reverse, the last element is the control placed last, farthest left.
                // Its X before layout is the left edge the row must keep.
                fixedX = controls[controls.Count - 1].Location.X;
                FixedWidth = 0;
                MoveWidth = 0;

                foreach (Control control in controls)
                {
                    if (x > -1)
                    {
                        control.Location = new Point(x - control.Width, control.Location.Y);
                    }
                    SetWidth = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
                    if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
                    {
                        SetWidth = control.Width;
                    }
                    FixedWidth = control.Width;
                    MoveWidth = FixedWidth - SetWidth;
                    control.Width = SetWidth;
                    control.Location = new Point(control.Location.X + MoveWidth, control.Location.Y);
                    // The right edge of each control stays where the step above put it; only the
                    // far-left control is corrected after the loop.
                    x = control.Location.X - SideGap;
                }

                //계산값의 반올림 처리로 가로 크기가 일정하지 않을 때 마지막 체크... 
                if (controls[controls.Count - 1].Location.X < fixedX)
                {
                    // The far-left control moves to fixedX and loses the same width, so its right
                    // edge stays. Example: fixedX 10 with the control ending at X 4 and width 40
                    // gives LastWidth 6, so the control ends at X 10 with width 34.
                    LastWidth = fixedX - controls[controls.Count - 1].Location.X;
                    controls[controls.Count - 1].Location = new Point(controls[controls.Count - 1].Location.X + LastWidth, controls[controls.Count - 1].Location.Y);
                    controls[controls.Count - 1].Width -= LastWidth;
                    return;
                }
                else if (controls[controls.Count - 1].Location.X > fixedX)
                {
                    // Example: fixedX 10 with the control ending at X 18 and width 40 gives
                    // LastWidth 8, so the control ends at X 10 with width 48.
                    LastWidth = controls[controls.Count - 1].Location.X - fixedX;
                    controls[controls.Count - 1].Location = new Point(controls[controls.Count - 1].Location.X - LastWidth, controls[controls.Count - 1].Location.Y);
                    controls[controls.Count - 1].Width += LastWidth;
                    return;
                }
            }
            else
            {
                // Left to right, the anchor is the right edge of the last control before layout.
                // Only that control's width is corrected afterwards, so the first control's X and
                // every gap stay as laid out.
                fixedX = controls[controls.Count - 1].Location.X + controls[controls.Count - 1].Width;
                foreach (Control control in controls)
                {
                    if (x > -1)
                    {
                        control.Location = new Point(x, control.Location.Y);
                    }

                    SetWidth = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
                    if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
                    {
                        SetWidth = control.Width;
                    }
                    control.Width = SetWidth;
                    x = control.Location.X + SetWidth + SideGap;
                }

                //계산값의 반올림 처리로 가로 크기가 일정하지 않을 때
                if (controls[controls.Count - 1].Location.X + controls[controls.Count - 1].Width > fixedX)
                {
                    // Example: fixedX 300 with the last control ending at X 220 and width 100
                    // (right edge 320) gives LineGabWidth 20, trimming the control to width 80.
                    LineGabWidth = (controls[controls.Count - 1].Location.X + controls[controls.Count - 1].Width) - fixedX;
                    controls[controls.Count - 1].Width -= LineGabWidth;
                }
                else
                {
                    if (controls[controls.Count - 1].Location.X + controls[controls.Count - 1].Width < fixedX)
                    {
                        LineGabWidth = fixedX - (controls[controls.Count - 1].Location.X + controls[controls.Count - 1].Width);
                        // A row that came out shorter is filled by widening the last control until
                        // its right edge reaches fixedX.
                        controls[controls.Count - 1].Width += LineGabWidth;
                    }
                }
            }
        }
        /// <summary>
        /// Aligns several rows as columns. Position i in every list gets the largest width measured
        /// at position i in any list. Each row is then laid out and its far end corrected as in
        /// GroupSettingFixed. All lists are expected to hold the same number of controls, because
        /// every row reads each column index from every other row's widths.
        /// </summary>
        public static void GroupSettingFixedMirror(bool RightToLeft, int addWidth, int SideGap, params List<Control>[] Acontrols)
        {
            // widthArray[row][column] holds each control's measured width. It is filled in a first
            // pass, before any width changes, so every maximum is taken over measured values.
            int[][] widthArray = new int[Acontrols.ToList().Count][];
            int widthArrayCount = Acontrols.ToList().Count;
            int widthArrayCounter = 0;
            int widthArrayCounter2 = 0;

            for (int i = 0; i < widthArrayCount; i++)
            {
                widthArray[i] = new int[Acontrols[i].Count];
            }


            foreach (List<Control> _controls in Acontrols)
            {
                if (RightToLeft)
                {
                    // Right to left, the widths are stored from the end backwards, so column 0
                    // holds the last control; this matches the list order after the reverse in the
                    // second pass.
                    widthArrayCounter2 = _controls.Count - 1;
                    foreach (Control control in _controls)
                    {
                        {
                            int SetWidth2;
                            SetWidth2 = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
                            if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
                            {
                                SetWidth2 = control.Width;
                            }
                            widthArray[widthArrayCounter][widthArrayCounter2] = SetWidth2;
                            widthArrayCounter2--;
                        }
                    }
                }
                else
                {
                    widthArrayCounter2 = 0;
                    foreach (Control control in _controls)
                    {
                        {
                            int SetWidth2;
                            SetWidth2 = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
                            if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
                            {
                                SetWidth2 = control.Width;
                            }
                            // Left to right, the column index is simply the control's position in
                            // its list.
                            widthArray[widthArrayCounter][widthArrayCounter2] = SetWidth2;

                            widthArrayCounter2++;
                        }
                    }
                }


                widthArrayCounter++;
            }

            // Second pass: the same stepping as GroupSettingFixed, except that each width comes
            // from the column maximum rather than from the control's own measurement.
            foreach (List<Control> controls in Acontrols)
            {
                if (controls == null)
                {
                    continue;
                }

                int x = -1;
                int fixedX = 0;
                int SetWidth;
                int LastWidth;
                int FixedWidth;
                int MoveWidth;
                int LineGabWidth;

                if (RightToLeft)
                {
                    // Each row is reversed in place only now, after its widths were stored
                    // reversed, so widthArrayCounter2 counting up from 0 matches the stored
                    // columns.
                    controls.Reverse();
                    fixedX = controls[controls.Count - 1].Location.X;
                    FixedWidth = 0;
                    MoveWidth = 0;
                    widthArrayCounter2 = 0;
                    foreach (Control control in controls)
                    {
                        if (x > -1)
                        {
                            control.Location = new Point(x - control.Width, control.Location.Y);
                        }
                        {
                            // Column maximum across all rows. Example: widths 60 and 75 at column
                            // 1 of two rows give both controls width 75. Both values already
                            // include addWidth.
                            int maxWidth2 = 0;
                            for (int f = 0; f < widthArrayCount; f++)
                            {
                                if (widthArray[f][widthArrayCounter2] > maxWidth2)
                                {
                                    maxWidth2 = widthArray[f][widthArrayCounter2];
                                }
                            }
                            SetWidth = maxWidth2;
                        }
                        FixedWidth = control.Width;
                        MoveWidth = FixedWidth - SetWidth;
                        control.Width = SetWidth;
                        control.Location = new Point(control.Location.X + MoveWidth, control.Location.Y);
                        x = control.Location.X - SideGap;
                        widthArrayCounter2++;
                    }

                    //계산값의 반올림 처리로 가로 크기가 일정하지 않을 때 마지막 체크... 
                    if (controls[controls.Count - 1].Location.X < fixedX)
                    {
                        // Same correction as GroupSettingFixed: the far-left control returns to
                        // the row's original left edge and its right edge is unchanged.
                        LastWidth = fixedX - controls[controls.Count - 1].Location.X;
                        controls[controls.Count - 1].Location = new Point(controls[controls.Count - 1].Location.X + LastWidth, controls[controls.Count - 1].Location.Y);
                        controls[controls.Count - 1].Width -= LastWidth;
                    }
                    else if (controls[controls.Count - 1].Location.X > fixedX)
                    {
                        LastWidth = controls[controls.Count - 1].Location.X - fixedX;
                        controls[controls.Count - 1].Location = new Point(controls[controls.Count - 1].Location.X - LastWidth, controls[controls.Count - 1].Location.Y);
                        controls[controls.Count - 1].Width += LastWidth;
                    }
                }
                else
                {
                    // Left to right, the last control's width is corrected afterwards so the row
                    // ends at its original right edge.
                    fixedX = controls[controls.Count - 1].Location.X + controls[controls.Count - 1].Width;
                    widthArrayCounter2 = 0;
                    foreach (Control control in controls)
                    {
                        if (x > -1)
                        {
                            control.Location = new Point(x, control.Location.Y);
                        }
                        {
                            int maxWidth2 = 0;
                            for (int f = 0; f < widthArrayCount; f++)
                            {
                                if (widthArray[f][widthArrayCounter2] > maxWidth2)
                                {
                                    maxWidth2 = widthArray[f][widthArrayCounter2];
                                }
                            }
                            SetWidth = maxWidth2;
                        }
                        control.Width = SetWidth;
                        x = control.Location.X + SetWidth + SideGap;
                        widthArrayCounter2++;
                    }

                    //계산값의 반올림 처리로 가로 크기가 일정하지 않을 때
                    if (controls[controls.Count - 1].Location.X + controls[controls.Count - 1].Width > fixedX)
                    {
                        LineGabWidth = (controls[controls.Count - 1].Location.X + controls[controls.Count - 1].Width) - fixedX;
                        controls[controls.Count - 1].Width -= LineGabWidth;
                    }
                    else if (controls[controls.Count - 1].Location.X + controls[controls.Count - 1].Width < fixedX)
                    {
                        LineGabWidth = fixedX - (controls[controls.Count - 1].Location.X + controls[controls.Count - 1].Width);
                        controls[controls.Count - 1].Width += LineGabWidth;
                    }
                }
            }
        }
        /// <summary>
        /// Like the overload above, but the edge that is kept belongs to the control at FixedIndex.
        /// Controls past it are laid out again afterwards by GroupSetting, using their own measured
        /// widths.
        /// </summary>
        public static void GroupSettingFixedMirror(bool RightToLeft, int addWidth, int SideGap, int FixedIndex, params List<Control>[] Acontrols)
        {
            int[][] widthArray = new int[Acontrols.ToList().Count][];
            int widthArrayCount = Acontrols.ToList().Count;
            int widthArrayCounter = 0;
            int widthArrayCounter2 = 0;

            for (int i = 0; i < widthArrayCount; i++)
            {
                // Any list without a control at FixedIndex ends the call before anything is
                // measured or moved. Example: FixedIndex 2 with a list of two controls returns at
                // once and leaves every row unchanged.
                if (Acontrols[i].Count <= FixedIndex)
                {
                    return;
                }
                widthArray[i] = new int[Acontrols[i].Count];
            }


            foreach (List<Control> _controls in Acontrols)
            {
                if (RightToLeft)
                {
                    widthArrayCounter2 = _controls.Count - 1;
                    foreach (Control control in _controls)
                    {
                        {
                            int SetWidth2;
                            SetWidth2 = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
                            if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
                            {
                                SetWidth2 = control.Width;
                            }
                            widthArray[widthArrayCounter][widthArrayCounter2] = SetWidth2;
                            widthArrayCounter2--;
                        }
                    }
                }
                else
                {
                    widthArrayCounter2 = 0;
                    foreach (Control control in _controls)
                    {
                        {
                            int SetWidth2;
                            SetWidth2 = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
                            if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
                            {
                                SetWidth2 = control.Width;
                            }
                            widthArray[widthArrayCounter][widthArrayCounter2] = SetWidth2;

                            widthArrayCounter2++;
                        }
                    }
                }


                widthArrayCounter++;
            }

            foreach (List<Control> controls in Acontrols)
            {
                if (controls == null)
                {
                    continue;
                }

                int x = -1;
                int fixedX = 0;
                int SetWidth;
                int LastWidth;
                int FixedWidth;
                int MoveWidth;
                int LineGabWidth;

                if (RightToLeft)
                {
                    controls.Reverse();
                    // Right to left, FixedIndex counts in reversed order, so FixedIndex 0 is the
                    // originally last control, the first one laid out.
                    fixedX = controls[FixedIndex].Location.X;
                    FixedWidth = 0;
                    MoveWidth = 0;
                    widthArrayCounter2 = 0;
                    foreach (Control control in controls)
                    {
                        if (x > -1)
                        {
                            control.Location = new Point(x - control.Width, control.Location.Y);
                        }
                        {
                            int maxWidth2 = 0;
                            for (int f = 0; f < widthArrayCount; f++)
                            {
                                if (widthArray[f][widthArrayCounter2] > maxWidth2)
                                {
                                    maxWidth2 = widthArray[f][widthArrayCounter2];
                                }
                            }
                            SetWidth = maxWidth2;
                        }
                        FixedWidth = control.Width;
                        MoveWidth = FixedWidth - SetWidth;
                        control.Width = SetWidth;
                        control.Location = new Point(control.Location.X + MoveWidth, control.Location.Y);
                        x = control.Location.X - SideGap;
                        widthArrayCounter2++;
                    }

                    //계산값의 반올림 처리로 가로 크기가 일정하지 않을 때 마지막 체크... 
                    if (controls[FixedIndex].Location.X < fixedX)
                    {
                        LastWidth = fixedX - controls[FixedIndex].Location.X;
                        controls[FixedIndex].Location = new Point(controls[FixedIndex].Location.X + LastWidth, controls[FixedIndex].Location.Y);
                        controls[FixedIndex].Width -= LastWidth;
                    }
                    else if (controls[FixedIndex].Location.X > fixedX)
                    {
                        LastWidth = controls[FixedIndex].Location.X - fixedX;
                        controls[FixedIndex].Location = new Point(controls[FixedIndex].Location.X - LastWidth, controls[FixedIndex].Location.Y);
                        // As with the end control in GroupSettingFixed, the anchor's left edge
                        // returns to fixedX while its right edge stays.
                        controls[FixedIndex].Width += LastWidth;
                    }

                    // The controls from FixedIndex onward are laid out again by their own measured
                    // width, not the column maximum. The copy is passed in reversed, so the Reverse
                    // inside restores the anchor-first order.
                    GroupSetting(controls.Skip(FixedIndex).Reverse().ToList(), RightToLeft, addWidth, SideGap);
                }
                else
                {
                    // Left to right, the kept edge is the right edge of the control at FixedIndex
                    // before layout.
                    fixedX = controls[FixedIndex].Location.X + controls[FixedIndex].Width;
                    widthArrayCounter2 = 0;
                    foreach (Control control in controls)
                    {
                        if (x > -1)
                        {
                            control.Location = new Point(x, control.Location.Y);
                        }
                        {
                            int maxWidth2 = 0;
                            for (int f = 0; f < widthArrayCount; f++)
                            {
                                if (widthArray[f][widthArrayCounter2] > maxWidth2)
                                {
                                    maxWidth2 = widthArray[f][widthArrayCounter2];
                                }
                            }
                            SetWidth = maxWidth2;
                        }
                        control.Width = SetWidth;
                        x = control.Location.X + SetWidth + SideGap;
                        widthArrayCounter2++;
                    }

                    //계산값의 반올림 처리로 가로 크기가 일정하지 않을 때
                    if (controls[FixedIndex].Location.X + controls[FixedIndex].Width > fixedX)
                    {
                        LineGabWidth = controls[FixedIndex].Location.X + controls[FixedIndex].Width - fixedX;
                        // The anchor's width is trimmed or grown so its right edge lands on
                        // fixedX.
                        controls[FixedIndex].Width -= LineGabWidth;
                    }
                    else if (controls[FixedIndex].Location.X + controls[FixedIndex].Width < fixedX)
                    {
                        LineGabWidth = fixedX - (controls[FixedIndex].Location.X + controls[FixedIndex].Width);
                        controls[FixedIndex].Width += LineGabWidth;
                    }
                    if (controls.Count > FixedIndex + 1)
                    {
                        // The control after the anchor starts SideGap past fixedX, the anchor's
                        // corrected right edge. GroupSetting then lays it and the rest out from
                        // there with their own measured widths. When nothing follows the anchor,
                        // this step is skipped.
                        controls[FixedIndex + 1].Location = new Point(fixedX + SideGap, controls[FixedIndex + 1].Location.Y);
                        GroupSetting(controls.Skip(FixedIndex + 1).ToList(), RightToLeft, addWidth, SideGap);
                    }
                }
            }
        }
        /// <summary>
        /// Sizes one control to its text by the same rules as the group methods. With RightToLeft
        /// the right edge is kept, otherwise the left edge. Example: X 100 and width 80 give right
        /// edge 180, and a measured 60 moves the control to X 120.
        /// </summary>
        public static void Setting(Control control, bool RightToLeft, int addWidth)
        {
            int SetWidth = TextRenderer.MeasureText(control.Text, control.Font).Width + addWidth;
            int FixedWidth = control.Width;
            int fixedX = control.Location.X + FixedWidth;
            if (string.IsNullOrEmpty(control.Text) || control is TextBox || control is MaskedTextBox || control is ComboBox)
            {
                SetWidth = control.Width;
            }
            control.Width = SetWidth;
            if (RightToLeft)
            {
                control.Location = new Point(fixedX - SetWidth, control.Location.Y);
            }
        }
        /// <summary>
        /// Moves the control horizontally so its right edge lines up with LineControl's right edge;
        /// neither width changes.
        /// </summary>
        public static void RightLineFixed(Control control, Control LineControl)
        {
            int Width = LineControl.Location.X + LineControl.Width;
            control.Location = new Point(Width - control.Width, control.Location.Y);
        }
        /// <summary>
        /// Sizes First and Second to their measured text widths, with no exception for boxes or
        /// empty text. Second is then moved so its right edge returns to where it was, while First
        /// keeps its X.
        /// </summary>
        public static void SettingDoubleFixed(Control First, Control Second, int addWidth)
        {

            int FirstWidth = TextRenderer.MeasureText(First.Text, First.Font).Width + addWidth;
            int SecondWidth = TextRenderer.MeasureText(Second.Text, Second.Font).Width + addWidth;
            int LineLimitX = Second.Location.X + Second.Width;
            First.Width = FirstWidth;
            Second.Width = SecondWidth;
            int Fix = Second.Location.X + Second.Width;
            // Example: Second at X 200 with width 100 ends at 300. A new width of 70 ends at 270,
            // so GabWidth 30 moves Second to X 230.
            if (Fix > LineLimitX)
            {
                int GabWidth = Fix - LineLimitX;
                Second.Location = new Point(Second.Location.X - GabWidth, Second.Location.Y);
            }
            else if (Fix < LineLimitX)
            {
                int GabWidth = LineLimitX - Fix;
                Second.Location = new Point(Second.Location.X + GabWidth, Second.Location.Y);
            }
        }
    }
}
