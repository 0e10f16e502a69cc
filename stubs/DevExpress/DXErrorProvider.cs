// Stand-in for DevExpress's DXErrorProvider, which no registry here serves: a Windows Forms ErrorProvider that
// keeps the rules given to it and checks them when asked. Written from KB_NewSubject's own calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ConditionOperator { IsNotBlank }
    public enum ErrorType { Critical }
    public enum ValidationMode { Manual }

    public class ConditionValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
        // IsNotBlank, the one operator there is: blank text, or no value (an editor with no value shows none), fails.
        public bool Validate(Control ctlEdit)
        {
            return ctlEdit.Text.Trim() != "";
        }
    }
    public class DXValidationProvider : ErrorProvider
    {
        Dictionary<Control, ConditionValidationRule> dicRules = new Dictionary<Control, ConditionValidationRule>();

        public DXValidationProvider(IContainer container) : base(container)
        {
        }
        public ValidationMode ValidationMode { get; set; }
        public void SetValidationRule(Control ctlEdit, ConditionValidationRule rule)
        {
            dicRules[ctlEdit] = rule;
        }
        // Puts each failing rule's ErrorText on its control, clears it from the others; true when all pass.
        public bool Validate()
        {
            bool bOk = true;
            foreach (KeyValuePair<Control, ConditionValidationRule> kvRule in dicRules)
            {
                bool bValid = kvRule.Value.Validate(kvRule.Key);
                SetError(kvRule.Key, bValid ? "" : kvRule.Value.ErrorText);
                bOk = bOk && bValid;
            }
            return bOk;
        }
    }
}
