/*
 * Returns the single selected row of a DevExpress ColumnView, cast to T, or default(T) when no
 * rows or several rows are selected.
 */
using DevExpress.XtraGrid.Views.Base;

namespace PasswordManager.UserInterface
{
    public static class FormExtensions
    {
        public static T GetSelectedRow<T>(this ColumnView gridView)
        {
            T row = default(T);

            int[] rows = gridView.GetSelectedRows();

            if (rows.Length != 1)
            {
                return row;
            }

            row = (T)gridView.GetRow(rows[0]);

            return row;
        }
    }
}
