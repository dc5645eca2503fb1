// Stands in for the DevExpress control suite: DevExpress.XtraEditors.DXErrorProvider (validation of editors).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { Default, Information, Warning, Critical }

    public enum ConditionOperator { None, Equals, NotEquals, IsBlank, IsNotBlank }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }

        public ErrorType ErrorType { get; set; }

        public abstract bool Validate(Control control, object value);
    }

    /// <summary>Checks an editor's value against the operator (and Value1 where the operator takes one).</summary>
    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionValidationRule()
        {
        }

        public ConditionValidationRule(ConditionOperator conditionOperator, object value1)
        {
            ConditionOperator = conditionOperator;
            Value1 = value1;
        }

        public ConditionOperator ConditionOperator { get; set; }

        public object Value1 { get; set; }

        public override bool Validate(Control control, object value)
        {
            bool blank = value == null || value is DBNull || (value is string && ((string)value).Length == 0);
            switch (ConditionOperator)
            {
                case ConditionOperator.IsBlank: return blank;
                case ConditionOperator.IsNotBlank: return !blank;
                case ConditionOperator.Equals: return string.Equals(Convert.ToString(value), Convert.ToString(Value1));
                case ConditionOperator.NotEquals: return !string.Equals(Convert.ToString(value), Convert.ToString(Value1));
                default: return true;
            }
        }
    }

    /// <summary>Holds a rule per control; Validate checks them, marks the failing controls and says whether all pass.</summary>
    public class DXValidationProvider : Component
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly List<Control> invalidControls = new List<Control>();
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

        public ValidationRuleBase GetValidationRule(Control control)
        {
            ValidationRuleBase rule;
            return rules.TryGetValue(control, out rule) ? rule : null;
        }

        public bool Validate()
        {
            bool valid = true;
            foreach (Control control in new List<Control>(rules.Keys)) valid &= Validate(control);
            return valid;
        }

        public bool Validate(Control control)
        {
            ValidationRuleBase rule = GetValidationRule(control);
            if (rule == null) return true;
            var owner = control as IEditValueOwner;
            bool valid = rule.Validate(control, owner != null ? owner.EditValue : control.Text);
            errorProvider.SetError(control, valid ? string.Empty : rule.ErrorText ?? string.Empty);
            invalidControls.Remove(control);
            if (!valid) invalidControls.Add(control);
            return valid;
        }

        public void RemoveControlError(Control control)
        {
            errorProvider.SetError(control, string.Empty);
            invalidControls.Remove(control);
        }

        public IList<Control> GetInvalidControls()
        {
            return invalidControls.AsReadOnly();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) errorProvider.Dispose();
            base.Dispose(disposing);
        }
    }
}
