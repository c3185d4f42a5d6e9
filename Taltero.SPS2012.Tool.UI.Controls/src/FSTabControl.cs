/*
 * Declares two TabControl subclasses. TestTabControl exposes an ItemList value that a property
 * grid can expand into its two strings. FSTabControl records the selected index at construction in
 * prevIndex.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Taltero.FS2012.Common;

namespace Taltero.SPS2012.Tool.UI.Controls
{
    /// <summary>
    /// 윈폼을 위한 커스텀 탭 컨트롤
    /// </summary>
    public class TestTabControl : TabControl
    {
        private ItemList m_myItem;
        public TestTabControl()
        {
            this.initializationComponent();
        }

        private void initializationComponent()
        {
        }

        public TestTabControl(IContainer iContainer)
        {
            iContainer.Add(this);

            initializationComponent();
        }

        /// <summary>
        /// ItemList is a struct, so the getter returns a copy; changing String1 or String2 means
        /// assigning a whole new ItemList.
        /// </summary>
        public ItemList myItem
        {
            get { return this.m_myItem; }
            set { this.m_myItem = value; }
        }
    }

    /// <summary>
    /// ExpandableObjectConverter lets a property grid show String1 and String2 as child rows of the
    /// property.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Runtime.InteropServices.ComVisible(true)]

    public struct ItemList
    {
        public string String1 { get; set; }
        public string String2 { get; set; }
    }

    /// <summary>
    /// 윈폼을 위한 커스텀 탭 컨트롤
    /// </summary>
    public class FSTabControl : TabControl
    {
        public FSTabControl()
        {
            InitializeComponent();
        }

        public FSTabControl(IContainer iContainer)
        {
            iContainer.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Set once from SelectedIndex before any tab pages are added. Nothing here updates it
        /// afterwards, so other code has to keep it current.
        /// </summary>
        public int prevIndex { get; set; }

        private void InitializeComponent()
        {
            prevIndex = this.SelectedIndex;
        }
    }
}
