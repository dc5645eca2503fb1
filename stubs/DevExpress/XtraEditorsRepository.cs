// Stands in for the DevExpress control suite: DevExpress.XtraEditors.Repository (the editors' Properties).
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, held by the editor's Properties or by a grid column.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        /// <summary>Raised when a setting that the owning editor shows changes.</summary>
        internal event EventHandler PropertiesChanged;

        public string Name { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected internal void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnPropertiesChanged(); }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
        }

        public ComboBoxItemCollection Items { get; }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnPropertiesChanged(); }
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        private decimal minValue, maxValue;
        private bool isFloatValue = true;

        /// <summary>
        /// Stored only: nothing in this stub keeps a value between MinValue and MaxValue, while the
        /// DevExpress spin editor holds its value inside that range.
        /// </summary>
        public decimal MinValue
        {
            get { return minValue; }
            set { minValue = value; OnPropertiesChanged(); }
        }

        public decimal MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; OnPropertiesChanged(); }
        }

        public bool IsFloatValue
        {
            get { return isFloatValue; }
            set { isFloatValue = value; OnPropertiesChanged(); }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnPropertiesChanged(); }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
        }

        public RadioGroupItemCollection Items { get; }
    }
}
