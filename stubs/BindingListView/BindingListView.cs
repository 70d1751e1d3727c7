// Stand-in for Equin.ApplicationFramework.BindingListView<T> (a bindable view over a list; not
// served on NuGet). The payroll screens only wrap a List<T> in it and bind it to a DataGridView
// (frm_EmployeeEarnedSalary), so it is a BindingList<T> over that list: the grid shows and edits
// the list's own items. Sorting and filtering of the original view are not rebuilt.
using System.Collections.Generic;
using System.ComponentModel;

namespace Equin.ApplicationFramework
{
    public class BindingListView<T> : BindingList<T>
    {
        public BindingListView(IList<T> list) : base(list)
        {
        }
    }
}
