// Stands in for the DevExpress control suite: DevExpress.XtraEditors.DXErrorProvider (validation of editors).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// This stub has only None and the two blank checks, and None always passes; the DevExpress
    /// enum also offers comparisons such as Equals and Between.
    /// </summary>
    public enum ConditionOperator { None, IsBlank, IsNotBlank }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }

        public abstract bool Validate(Control control, object value);
    }

    /// <summary>Checks an editor's value against the operator.</summary>
    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionOperator ConditionOperator { get; set; }

        public override bool Validate(Control control, object value)
        {
            bool blank = value == null || value is DBNull || (value is string && ((string)value).Length == 0);
            switch (ConditionOperator)
            {
                case ConditionOperator.IsBlank: return blank;
                case ConditionOperator.IsNotBlank: return !blank;
                default: return true;
            }
        }
    }

    /// <summary>Holds a rule per control; Validate checks them, marks the failing controls and says whether all pass.</summary>
    public class DXValidationProvider : Component
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider()
        {
        }

        public DXValidationProvider(IContainer container)
        {
            container?.Add(this);
        }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (rule == null) rules.Remove(control);
            else rules[control] = rule;
        }

        public bool Validate()
        {
            bool valid = true;
            foreach (Control control in new List<Control>(rules.Keys)) valid &= Validate(control);
            return valid;
        }

        public bool Validate(Control control)
        {
            ValidationRuleBase rule;
            if (!rules.TryGetValue(control, out rule)) return true;
            var owner = control as IEditValueOwner;
            bool valid = rule.Validate(control, owner != null ? owner.EditValue : control.Text);
            errorProvider.SetError(control, valid ? string.Empty : rule.ErrorText ?? string.Empty);
            return valid;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) errorProvider.Dispose();
            base.Dispose(disposing);
        }
    }
}
