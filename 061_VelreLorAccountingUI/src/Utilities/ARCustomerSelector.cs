/*
 * Shows a modal list dialog of customers with a code column and a name column. If the user
 * confirms with OK on a selected customer, the customer's code is written into the caller's ref
 * string. In every other case, the caller's value is left unchanged, including an empty list,
 * where no dialog opens.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Sage.Windows.Forms.CRE.Controls;

namespace VelreLor.AccountingUI.Utilities
{
    internal class ARCustomerSelector
    {
        public static void ShowCustomerSelector(IEnumerable<ARCustomerGLSubset> arCustomers, ref string selectedCustomer)
        {
            using (var form = new ListSelector { Text = ManageREPViewModel.CustomerCustomDesc() })
            {
                var columns = new List<ListSelectorColumn>
                {
                    new ListSelectorColumn("Customer", ManageREPViewModel.CustomerCustomDesc(), "", false),
                    new ListSelectorColumn("Name", "Name", "", false)
                };

                form.Columns = columns;

                // A list passed in is reused as is, so a lazy sequence is enumerated only once and
                // not again for Any and the binding list.
                var arCustomerList = arCustomers as IList<ARCustomerGLSubset> ?? arCustomers.ToList();
                // With no customers, no dialog is shown and selectedCustomer keeps its incoming
                // value.
                if (arCustomerList.Any())
                {
                    var sortableCustomerList = new SortableBindingList<ARCustomerGLSubset>(arCustomerList);

                    form.DataSource = sortableCustomerList;

                    var result = form.ShowDialog();
                    // Cancel or closing the dialog gives a result other than OK, so nothing is
                    // assigned.
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        if (form.SelectedItem != null)
                        {
                            if (form.SelectedItem is ARCustomerGLSubset selectedArCust)
                            {
                                selectedCustomer = selectedArCust.Customer;
                            }
                        }
                    }
                }
            }
        }
    }
}
