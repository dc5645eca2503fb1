// Stands in for the DevExpress control suite: DevExpress.XtraEditors (forms, editors, buttons, panels).
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor that holds an edit value (read by the validation provider).</summary>
    internal interface IEditValueOwner
    {
        object EditValue { get; }
    }

    /// <summary>
    /// Empty in this stub, so the form behaves as a plain Form; the DevExpress XtraForm adds skin
    /// and look-and-feel support.
    /// </summary>
    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }

    public class TextEdit : TextBox, IEditValueOwner
    {
        private readonly RepositoryItemTextEdit properties;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemTextEdit Properties { get { return properties; } }

        /// <summary>
        /// EditValue here is always the Text string, so a number or date assigned to it reads back
        /// as its string and null reads back as an empty string; the DevExpress TextEdit keeps the
        /// assigned object, and null, as they were.
        /// </summary>
        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : Convert.ToString(value); }
        }

        protected virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        protected virtual void ApplyProperties()
        {
            ReadOnly = properties.ReadOnly;
            PasswordChar = properties.PasswordChar;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemMemoEdit();
        }
    }

    /// <summary>Numeric editor; MinValue = MaxValue = 0 means no limits.</summary>
    public class SpinEdit : NumericUpDown, IEditValueOwner
    {
        private readonly RepositoryItemSpinEdit properties = new RepositoryItemSpinEdit();

        public SpinEdit()
        {
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemSpinEdit Properties { get { return properties; } }

        public object EditValue
        {
            get { return Value; }
            // Null or DBNull sets the value to 0 in this stub, whereas the DevExpress SpinEdit
            // keeps a null EditValue.
            set { Value = value == null || value is DBNull ? 0m : Convert.ToDecimal(value); }
        }

        private void ApplyProperties()
        {
            bool limited = properties.MinValue != 0 || properties.MaxValue != 0;
            Minimum = limited ? properties.MinValue : decimal.MinValue;
            Maximum = limited ? properties.MaxValue : decimal.MaxValue;
            ReadOnly = properties.ReadOnly;
            InterceptArrowKeys = !properties.ReadOnly;
            if (!properties.IsFloatValue) Value = Math.Round(Value);
            UpdateEditText();
        }

        protected override void UpdateEditText()
        {
            Text = Value.ToString(properties == null || properties.IsFloatValue ? "0.##########" : "0", CultureInfo.CurrentCulture);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (properties != null && !properties.IsFloatValue && Value != Math.Round(Value))
            {
                Value = Math.Round(Value);
                return;
            }
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class CheckEdit : CheckBox, IEditValueOwner
    {
        private readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

        public CheckEdit()
        {
            properties.PropertiesChanged += (s, e) =>
            {
                Text = properties.Caption;
                AutoCheck = !properties.ReadOnly;
            };
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }

        /// <summary>
        /// Only a true bool checks the box, and the getter only gives true or false; the DevExpress
        /// CheckEdit maps values through ValueChecked, ValueUnchecked and ValueGrayed and can hold
        /// an indeterminate state.
        /// </summary>
        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool && (bool)value; }
        }

    }

    public class DateEdit : DateTimePicker, IEditValueOwner
    {
        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
        }

        public DateTime DateTime
        {
            get { return Value; }
            set { Value = Clamp(value); }
        }

        /// <summary>
        /// Anything but a DateTime, null included, is ignored, and the getter never gives null; the
        /// DevExpress DateEdit accepts a null EditValue and then shows an empty date.
        /// </summary>
        public object EditValue
        {
            get { return Value; }
            set
            {
                if (value is DateTime) DateTime = (DateTime)value;
            }
        }

        internal static DateTime Clamp(DateTime value)
        {
            if (value < MinimumDateTime) return MinimumDateTime;
            return value > MaximumDateTime ? MaximumDateTime : value;
        }
    }

    /// <summary>Time of day editor; EditValue takes a DateTime or a TimeSpan.</summary>
    public class TimeEdit : DateTimePicker, IEditValueOwner
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
        }

        public DateTime Time
        {
            get { return Value; }
            set { Value = DateEdit.Clamp(value); }
        }

        public object EditValue
        {
            get { return Value; }
            set
            {
                if (value is TimeSpan) Value = DateTime.Today.Add((TimeSpan)value);
                else if (value is DateTime) Time = (DateTime)value;
            }
        }
    }

    /// <summary>
    /// Combo box over Properties.Items. The selection is the EditValue object: SelectedIndex is its
    /// index in Items (-1 when absent); changing Items never raises SelectedIndexChanged.
    /// </summary>
    public class ComboBoxEdit : ComboBox, IEditValueOwner
    {
        private readonly RepositoryItemComboBox properties = new RepositoryItemComboBox();
        private object editValue;
        private int syncing;

        public ComboBoxEdit()
        {
            properties.Items.Changed += (s, e) => SyncItems();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        public new event EventHandler SelectedIndexChanged;

        public RepositoryItemComboBox Properties { get { return properties; } }

        public object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        public new object SelectedItem
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        public new int SelectedIndex
        {
            get { return editValue == null ? -1 : properties.Items.IndexOf(editValue); }
            set { SetEditValue(value >= 0 && value < properties.Items.Count ? properties.Items[value] : null); }
        }

        private void ApplyProperties()
        {
            syncing++;
            try
            {
                DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                // ReadOnly disables the whole control in this stub, while a read-only DevExpress
                // editor stays enabled and only refuses edits; DisableTextEditor and
                // HideTextEditor both become a drop-down list here.
                Enabled = !properties.ReadOnly;
            }
            finally
            {
                syncing--;
            }
            ShowEditValue();
        }

        private void SyncItems()
        {
            syncing++;
            try
            {
                BeginUpdate();
                Items.Clear();
                foreach (object item in properties.Items) Items.Add(item);
                EndUpdate();
            }
            finally
            {
                syncing--;
            }
            ShowEditValue();
        }

        private void ShowEditValue()
        {
            syncing++;
            try
            {
                int index = SelectedIndex;
                base.SelectedIndex = index;
                if (index == -1 && DropDownStyle != ComboBoxStyle.DropDownList)
                    Text = editValue == null ? string.Empty : editValue.ToString();
            }
            finally
            {
                syncing--;
            }
        }

        private void SetEditValue(object value)
        {
            if (Equals(value, editValue))
            {
                ShowEditValue();
                return;
            }
            int oldIndex = SelectedIndex;
            editValue = value;
            ShowEditValue();
            if (oldIndex != SelectedIndex || SelectedIndex != -1)
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing == 0 && base.SelectedIndex >= 0 && base.SelectedIndex < properties.Items.Count)
                SetEditValue(properties.Items[base.SelectedIndex]);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (syncing == 0 && DropDownStyle == ComboBoxStyle.DropDown && base.SelectedIndex == -1)
                editValue = Text;
        }
    }

    /// <summary>Radio buttons made from Properties.Items; EditValue is the checked item's Value.</summary>
    public class RadioGroup : Panel, IEditValueOwner
    {
        private readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        private int selectedIndex = -1;
        private int syncing;

        public RadioGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            properties.Items.Changed += (s, e) => BuildButtons();
            // ReadOnly disables the panel here, unlike the DevExpress RadioGroup, which stays
            // enabled and only blocks changes.
            properties.PropertiesChanged += (s, e) => Enabled = !properties.ReadOnly;
        }

        public RepositoryItemRadioGroup Properties { get { return properties; } }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                int index = value >= 0 && value < properties.Items.Count ? value : -1;
                if (index == selectedIndex) return;
                selectedIndex = index;
                syncing++;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == index;
                syncing--;
            }
        }

        public object EditValue
        {
            get { return selectedIndex == -1 ? null : properties.Items[selectedIndex].Value; }
            set
            {
                int index = -1;
                for (int i = 0; i < properties.Items.Count; i++)
                    if (Equals(properties.Items[i].Value, value)) index = i;
                SelectedIndex = index;
            }
        }

        private void BuildButtons()
        {
            syncing++;
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                var button = new RadioButton { Text = properties.Items[i].Description, AutoSize = true, Checked = i == selectedIndex };
                button.CheckedChanged += OnButtonCheckedChanged;
                Controls.Add(button);
            }
            ResumeLayout();
            syncing--;
            if (selectedIndex >= properties.Items.Count) SelectedIndex = -1;
        }

        private void OnButtonCheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (syncing == 0 && button.Checked) SelectedIndex = Controls.IndexOf(button);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Controls.Count == 0) return;
            int height = Math.Max(20, ClientSize.Height / Controls.Count);
            for (int i = 0; i < Controls.Count; i++)
                Controls[i].Location = new Point(4, i * height + (height - Controls[i].Height) / 2);
        }
    }

    /// <summary>A link; a click raises OpenLink and opens the link it leaves.</summary>
    public class HyperLinkEdit : LinkLabel, IEditValueOwner
    {
        private object editValue;
        private bool showing;

        public event OpenLinkEventHandler OpenLink;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                ShowCaption();
            }
        }

        private void ShowCaption()
        {
            showing = true;
            Text = Convert.ToString(editValue);
            showing = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!showing) EditValue = Text;
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            var args = new OpenLinkEventArgs(editValue);
            OpenLink?.Invoke(this, args);
            // A handler can stop the link from opening only by setting EditValue to null, because
            // these arguments have no Handled flag; in DevExpress, setting Handled to true does
            // that.
            if (args.EditValue == null) return;
            try
            {
                Process.Start(args.EditValue.ToString());
            }
            catch (Exception ex) when (ex is Win32Exception || ex is InvalidOperationException)
            {
                MessageBox.Show(this, ex.Message);
            }
        }
    }

    public class BaseListBoxControl : ListBox
    {
        private readonly ListBoxItemCollection items = new ListBoxItemCollection();

        public BaseListBoxControl()
        {
            items.Changed += (s, e) =>
            {
                object selected = base.SelectedItem;
                BeginUpdate();
                base.Items.Clear();
                foreach (object item in items) base.Items.Add(item);
                EndUpdate();
                if (selected != null && items.Contains(selected)) base.SelectedItem = selected;
            };
        }

        public new ListBoxItemCollection Items { get { return items; } }
    }

    public class ListBoxControl : BaseListBoxControl
    {
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class SimpleButton : Button
    {
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>Two panels; Horizontal = panels side by side; SplitterPosition is the fixed panel's size.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private SplitFixedPanel fixedPanel;
        private bool horizontal = true;
        private int pendingPosition = -1;

        public SplitContainerControl()
        {
            FixedPanel = SplitFixedPanel.Panel1;
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2
                    : value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : System.Windows.Forms.FixedPanel.None;
            }
        }

        public bool Horizontal
        {
            get { return horizontal; }
            set
            {
                horizontal = value;
                Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
            }
        }

        private int Length { get { return horizontal ? Width : Height; } }

        public int SplitterPosition
        {
            get { return fixedPanel == SplitFixedPanel.Panel2 ? Length - SplitterDistance - SplitterWidth : SplitterDistance; }
            set
            {
                int distance = fixedPanel == SplitFixedPanel.Panel2 ? Length - value - SplitterWidth : value;
                int max = Length - SplitterWidth - Panel2MinSize;
                pendingPosition = distance < Panel1MinSize || distance > max ? value : -1;
                if (max >= Panel1MinSize) SplitterDistance = Math.Max(Panel1MinSize, Math.Min(distance, max));
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (pendingPosition >= 0) SplitterPosition = pendingPosition;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public enum NavigatorButtonType { Remove }

    public class NavigatorButton
    {
        public NavigatorButton(NavigatorButtonType buttonType)
        {
            ButtonType = buttonType;
        }

        public NavigatorButtonType ButtonType { get; }

    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button)
        {
            Button = button;
        }

        public NavigatorButton Button { get; }

        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);
}
