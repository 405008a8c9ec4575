/*
 * Adds text, check box or image columns to a DataGridView and sets the name, header, visibility
 * and read-only flag. Each new column is then sized to its current contents. The text variant also
 * takes a sort mode and returns the column object. The other two return the column index.
 */
using System.Windows.Forms;

namespace TORVETO
{
    public class DKI_DataGridView
    {
        public DKI_DataGridView()
        {
        }

        public DataGridViewTextBoxColumn ColumnAdd_TextBox(DataGridView dgw, string name, string headerText, bool visable, bool readOnly, DataGridViewColumnSortMode sortMode = DataGridViewColumnSortMode.Automatic)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn { Name = name, HeaderText = headerText, ReadOnly = readOnly, Visible = visable, SortMode = sortMode };
            int idxCol = dgw.Columns.Add(col);
            // AllCells sizes the column once to its header and the rows present now. Rows added
            // later don't resize it.
            dgw.AutoResizeColumn(idxCol, DataGridViewAutoSizeColumnMode.AllCells);
            return col;
        }
        public int ColumnAdd_CheckBox(DataGridView dgw, string name, string headerText, bool visable, bool readOnly)
        {
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn { Name = name, HeaderText = headerText, ReadOnly = readOnly, Visible = visable };
            int idxCol = dgw.Columns.Add(col);
            dgw.AutoResizeColumn(idxCol, DataGridViewAutoSizeColumnMode.AllCells);
            return idxCol;
        }

        public int ColumnAdd_Image(DataGridView dgw, string name, string headerText, bool visable, bool readOnly)
        {
            DataGridViewImageColumn col = new DataGridViewImageColumn { Name = name, HeaderText = headerText, ReadOnly = readOnly, Visible = visable };
            int idxCol = dgw.Columns.Add(col);
            dgw.AutoResizeColumn(idxCol, DataGridViewAutoSizeColumnMode.AllCells);
            return idxCol;
        }
    }
}
