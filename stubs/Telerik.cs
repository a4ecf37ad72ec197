// Stand-in for Telerik UI for WinForms, which no registry here serves: plain Windows Forms controls
// under Telerik's names, with only the members that FormMain and its designer use.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls
{
    public enum RenderMode
    {
        Classic
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState
    {
        Off,
        On
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Shows its pages as tabs.
    /// </summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        public TabPageCollection Pages
        {
            get { return this.TabPages; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPageViewPage : TabPage
    {
        /// <summary>
        /// The tab's size in Telerik; the tabs here size themselves, so it is only kept.
        /// </summary>
        public SizeF ItemSize { get; set; }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public RenderMode RenderMode { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string HeaderText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A list of names with a check box each, ticked with one click.
    /// </summary>
    public class RadCheckedListBox : CheckedListBox, ISupportInitialize
    {
        public RadCheckedListBox()
        {
            this.CheckOnClick = true;
            this.Items = new RadCheckedListItems(this);
        }

        public new RadCheckedListItems Items { get; private set; }

        /// <summary>
        /// In Telerik, None only hides the selection; the boxes are still ticked by the user, so
        /// the value is kept and not handed to CheckedListBox, where None stops the ticking.
        /// </summary>
        public new SelectionMode SelectionMode { get; set; }

        internal ObjectCollection ListItems
        {
            get { return base.Items; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckedListItems
    {
        private readonly RadCheckedListBox owner;

        internal RadCheckedListItems(RadCheckedListBox owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return this.owner.ListItems.Count; }
        }

        public RadCheckedListItem this[int index]
        {
            get { return new RadCheckedListItem(this.owner, index); }
        }

        public void Add(string value)
        {
            this.owner.ListItems.Add(value);
        }
    }

    public class RadCheckedListItem
    {
        private readonly RadCheckedListBox owner;
        private readonly int index;

        internal RadCheckedListItem(RadCheckedListBox owner, int index)
        {
            this.owner = owner;
            this.index = index;
        }

        public object Value
        {
            get { return this.owner.ListItems[this.index]; }
        }

        public ToggleState CheckState
        {
            get { return this.owner.GetItemChecked(this.index) ? ToggleState.On : ToggleState.Off; }
            set { this.owner.SetItemChecked(this.index, value == ToggleState.On); }
        }
    }
}
