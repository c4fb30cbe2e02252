using System.Windows;
using System.Windows.Controls;
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;

namespace VelreLor.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// Template to render the cell data based on its type.
    /// </summary>
    public class EmployeeInformationCellTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Gets or sets List type cell template.
        /// </summary>
        public DataTemplate ListTemplate { get; set; }

        /// <summary>
        /// Gets or sets Number type cell template.
        /// </summary>
        public DataTemplate NumberTemplate { get; set; }

        /// <summary>
        /// Select template on the fly.
        /// </summary>
        /// <param name="item">Entity instance.</param>
        /// <param name="container">Dependency object.</param>
        /// <returns>Returns <see cref="DataTemplate"/> instance.</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Items that are not EmployeeInformationViewModel get no template, leaving WPF to use
            // its default presentation.
            var cellItem = item as EmployeeInformationViewModel;
            if (cellItem == null)
                return null;

            // Only ACAPremiumShare is numeric; every other information type, including any added
            // later, gets the list template unless a case is added here.
            switch (cellItem.EmployeeInformationType)
            {
                case EmployeeInformationType.ACAPremiumShare:
                    return NumberTemplate;
                default:
                    return ListTemplate;
            }
        }
    }
}
