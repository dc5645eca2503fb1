// Stands in for the DevExpress control suite: DevExpress.XtraEditors.Controls (item collections and event arguments).
using System;
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// This stub has only three values; the DevExpress BorderStyles enum also holds styles such as
    /// Flat, HotFlat, UltraFlat and Style3D.
    /// </summary>
    public enum BorderStyles { Default, NoBorder, Simple }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    /// <summary>
    /// This stub has no Handled property; the DevExpress OpenLinkEventArgs has one that stops the
    /// editor from opening the link.
    /// </summary>
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue)
        {
            EditValue = editValue;
        }

        public object EditValue { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    /// <summary>Items of an editor; raises Changed after every change so the editor can show them.</summary>
    public abstract class EditorItemCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public object this[int index]
        {
            get { return List[index]; }
            set { List[index] = value; }
        }

        public int Add(object item)
        {
            return List.Add(item);
        }

        public void AddRange(object[] items)
        {
            foreach (object item in items) List.Add(item);
        }

        public void Insert(int index, object item)
        {
            List.Insert(index, item);
        }

        public void Remove(object item)
        {
            List.Remove(item);
        }

        public int IndexOf(object item)
        {
            return List.IndexOf(item);
        }

        public bool Contains(object item)
        {
            return List.Contains(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            OnChanged();
        }

        protected override void OnClearComplete()
        {
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ComboBoxItemCollection : EditorItemCollection
    {
    }

    public class ListBoxItemCollection : EditorItemCollection
    {
    }

    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }

        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }

    public class RadioGroupItemCollection : EditorItemCollection
    {
        public new RadioGroupItem this[int index]
        {
            get { return (RadioGroupItem)List[index]; }
            set { List[index] = value; }
        }

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items) List.Add(item);
        }

        protected override void OnValidate(object value)
        {
            if (!(value is RadioGroupItem)) throw new ArgumentException("RadioGroupItem expected", nameof(value));
        }
    }
}
