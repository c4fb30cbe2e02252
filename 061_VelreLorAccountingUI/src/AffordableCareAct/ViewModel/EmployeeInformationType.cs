namespace VelreLor.AccountingUI.AffordableCareAct.ViewModel
{
    /// <summary>
    /// Used to know which property the text value in the Type comboboxes is referring.
    /// </summary>
    public enum EmployeeInformationType
    {
            /// <summary>
            /// Each value names the employee property that a Type combobox edits.
            /// </summary>
            ACAStatus,
            ACASafeHarbor,
            ACACoverage,
            ACAPremiumShare
    };
}
