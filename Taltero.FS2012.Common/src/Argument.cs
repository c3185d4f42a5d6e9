using System;
using System.Windows.Forms;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// One selectable entry of a rule argument: the stored value, its display text, and the
    /// function that turns it into a result.
    /// </summary>
    public class Argument
        : IArgument
    {
        /// <summary>
        /// Xml저장시, 실제값
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// Xml열었을 시, ListBox에 표기되는 값
        /// </summary>
        public string DisplayValue { get; set; }

        /// <summary>
        /// 실행구문
        /// </summary>
        public Func<Object, Object> Function { get; set; }

        /// <summary>
        /// 인수에 해당하는 컨트롤
        /// </summary>
        public Control ArgumentControl { get; set; }
    }
}
