namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel
{
    /// <summary>
    /// Properties a screen needs to show as a menu option.
    /// </summary>
    public interface IMenuOptionViewModel
    {
        /// <summary>
        ///Gets the name of the viewModel's menu item.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the title
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Tells the view whether a help topic exists for this option.
        /// </summary>
        bool IsHelpAvailable { get; }

        /// <summary>
        /// Gets the help topic shown when F1 key pressed or help menu clicked.
        /// </summary>

        string HelpTopic { get; }
    }
}
