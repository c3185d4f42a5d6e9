using Taltero.FS2012.Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 목표 경로 리스트를 보여주는 인수
    /// </summary>
    public class ArgumentActionIOPathList : AArgument, IArgumentIO
    {
        /// <summary>
        /// 리스트 이름
        /// </summary>
        public override string ArgumentListName
        {
            get
            {
                // The display name comes from the resource table, so the text follows the UI
                // language rather than a fixed string.
                return ResourceManager.GetString("Tool.Display.Rule.PathList");
            }
        }
        /// <summary>
        /// 입력 타입 (기본 false)
        /// </summary>
        public override bool isInputValue
        {
            // Returns true although the control is a read-only combo box, so this flag does not
            // mean free text entry here.
            get
            {
                //콤보박스이면서 읽기 전용.
                return true;
            }
        }
        /// <summary>
        /// DataSource
        /// </summary>
        public override object[] DataArgs
        {
            get;
            set;
        }
        /// <summary>
        /// 배열 여부
        /// </summary>
        public override bool isArrayValue
        {
            // Treated as an array value because the user picks one entry from a list of path
            // items.
            get
            {
                //콤보 박스이기 때문에 배열 타입.
                return true;
            }
        }
        /// <summary>
        /// 컨트롤 정보
        /// </summary>
        public override Control ArgumentControl
        {
            get;
            set;
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public ArgumentActionIOPathList()
        {
            // Marks this argument as an option item, whose values are filled from the configured
            // path list in ArgumentSetting.
            isOptionItem = true;
        }

        /// <summary>
        /// 컨트롤 정보를 얻는다.
        /// </summary>
        /// <returns></returns>
        public override Control GetControl()
        {
            return base.GetControl(typeof(ComboBox));
        }

        /// <summary>
        /// 표시 값에 해당하는 값을 반환한다.
        /// </summary>
        /// <returns></returns>
        public override object ReturnValue(string ValueKey, object source)
        {
            // Matching ignores case, so a key of "Backup" finds an item shown as "BACKUP"; when
            // nothing matches, FirstOrDefault gives null and reading Value throws.
            return this.Where(x => x.DisplayValue.ToLower() == ValueKey.ToLower()).FirstOrDefault().Value;
        }

        /// <summary>
        /// 컨트롤에서 선택된 값을 얻는다.
        /// </summary>
        /// <returns></returns>
        public override string GetControlValue()
        {
            var Combo = ArgumentControl as ComboBox;
            // With no selection this returns an empty string, not null.
            if (Combo.SelectedItem != null)
            {
                return Combo.SelectedItem.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 컨트롤에 값을 선택한다.
        /// </summary>
        public override void SetControlValue(object arg)
        {
            // GetControl is called first so that ArgumentControl exists before the index is set;
            // if arg is not in the list, IndexOf gives -1 and the selection is cleared.
            GetControl();
            var Combo = ArgumentControl as ComboBox;
            Combo.SelectedIndex = Combo.Items.IndexOf(arg);
        }

        /// <summary>
        /// 리스트 아이템 Set
        /// </summary>
        /// <returns></returns>
        public override void ArgumentSetting()
        {
            // Only the first List<OptionPathItem> in CustomItems is used, and other item types are
            // skipped; if none is present, PathList is null and the loop throws.
            var PathList = (CustomItems as object[]).Where(x => { return x.GetType() == typeof(List<OptionPathItem>); }).FirstOrDefault() as List<OptionPathItem>;
            foreach (var PathItem in PathList)
            {
                Add(
                    new Argument()
                    {
                        Value = PathItem.Value,

                        DisplayValue = PathItem.Key,

                        Function = (arg) =>
                            {
                                // Each closure keeps its own PathItem, because C# 5 gives every
                                // foreach pass a fresh loop variable.
                                return PathItem.Value;
                            }
                    }
                    );
            }
        }
    }
}
