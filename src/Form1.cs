/*
 * Form1 is a test window for one CDTools.DataImporter, Fm, which every button shares. Each file
 * button asks for a path with an OpenFileDialog, builds a fresh table layout and sets source and
 * format options on Fm. The database button asks Fm to set its connection instead. All of them
 * then call AsyncDataLoading. The importer reports back through three handlers wired in
 * InitializeComponent: StartLoad unbinds the grid and resets the title, PercentChange writes
 * progress into the title, and EndLoad binds the loaded data. Each button assigns only some of
 * Fm's properties, so values it leaves alone stay as an earlier click set them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Importer_Test
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// These control fields are created, laid out and hooked to their click or importer events
        /// in InitializeComponent, so they are all set once the constructor returns.
        /// </summary>
        private Button DBButton;
        private DataGridView Grid;
        private CheckBox CheckPerc;
        private CheckBox CheckVisual;
        private Button XLSButton;
        private Button CommaButton;
        private Button TabButton;
        private CDTools.DataImporter Fm;

        public Form1()
        {
            InitializeComponent();
        }

        private void Fm_OnStartLoading(DateTime StartTime, int Rows)
        {
            // Mono's grid keeps its scrolled-to column after the columns go and then fails to
            // paint, so it is scrolled back to the first column of its first row before unbinding.
            if (Grid.Rows.Count > 0 && !Grid.Rows[0].IsNewRow)
            {
                Grid.CurrentCell = Grid[0, 0];
            }

            Grid.DataSource = null;

            // This puts back the plain title, replacing the "Reading Records" text left by the
            // previous load's progress handler.
            Text = "DataImporter Test Window";
        }

        private void Fm_OnEndLoading(DateTime StartTime, int Rows)
        {
            // Binding happens only in the end event, so the grid shows the finished LoadedData
            // table and never a partial load.
            Grid.DataSource = Fm.LoadedData;
        }

        private void CommaButton_Click(object sender, EventArgs e)
        {
            var D = new OpenFileDialog();

            if (D.ShowDialog() == DialogResult.OK)
            {
                Fm.FileName = D.FileName;
                // A new Table is made on every click, so fields added here do not pile up on top
                // of an earlier load's layout.
                Fm.DataStructure = new CDTools.Table("Empaque_20000");

                Fm.DataStructure.Fields.Add(new CDTools.Field("Folio", false, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Tienda", false, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Articulo", false, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Cantidad", false, typeof(int), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Caja", false, typeof(string)));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Tipo", true, typeof(string)));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Bastidor", true, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Cerrada", true, typeof(int)));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Embarcada", true, typeof(bool)));
                

                Fm.Source = CDTools.ImportType.File;
                Fm.FileHeader = true;
                Fm.PercentAdvance = CheckPerc.Checked;
                Fm.Separator = CDTools.Delimiter.Comma;
                // Only this button sets SeparatorChar; the tab, fixed-length and Excel buttons
                // leave whatever value Fm already holds.
                Fm.SeparatorChar = ',';

                // The flag passed in is the "Progress Window Visible" box, which the designer
                // checks by default.
                Fm.AsyncDataLoading(CheckVisual.Checked);
            }

            // The dialog is disposed whether or not the user confirmed a file.
            D.Dispose();
        }

        private void TabButton_Click(object sender, EventArgs e)
        {
            var D = new OpenFileDialog();

            if (D.ShowDialog() == DialogResult.OK)
            {
                Fm.FileName = D.FileName;
                Fm.DataStructure = new CDTools.Table("Empaque_20000");

                Fm.DataStructure.Fields.Add(new CDTools.Field("Folio", false, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Tienda", false, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Articulo", false, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Cantidad", false, typeof(int), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Caja", false, typeof(string)));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Tipo", true, typeof(string)));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Bastidor", true, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Cerrada", true, typeof(int)));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Embarcada", true, typeof(bool)));


                Fm.Source = CDTools.ImportType.File;
                Fm.FileHeader = true;
                Fm.PercentAdvance = CheckPerc.Checked;
                // SeparatorChar is not set here, so after a comma load it still holds ','.
                Fm.Separator = CDTools.Delimiter.Tab;

                Fm.AsyncDataLoading(CheckVisual.Checked);
            }

            D.Dispose();
        }

        private Button FixedLengthButton;

        private void FixedLengthButton_Click(object sender, EventArgs e)
        {
            var D = new OpenFileDialog();

            if (D.ShowDialog() == DialogResult.OK)
            {
                // This layout uses a different table name and set of fields from the delimited and
                // Excel buttons.
                Fm.DataStructure = new CDTools.Table("Inventario");

                Fm.DataStructure.Fields.Add(new CDTools.Field("EAN", false, typeof(string), 13));
                Fm.DataStructure.Fields.Add(new CDTools.Field("QualityKey", false, typeof(string), 2));
                Fm.DataStructure.Fields.Add(new CDTools.Field("ItemNumber", false, typeof(string), 18));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Style", false, typeof(int), 6));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Colour", false, typeof(string), 2));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Size", true, typeof(string), 10));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Quantity", true, typeof(string), 11));


                Fm.Source = CDTools.ImportType.File;
                Fm.Separator = CDTools.Delimiter.FixedLength;
                // With FileHeader false, unlike the other file buttons, the first line is not
                // marked as a header.
                Fm.FileHeader = false;

                Fm.FileName = D.FileName;
                Fm.PercentAdvance = CheckPerc.Checked;

                Fm.AsyncDataLoading(CheckVisual.Checked);
            }

            D.Dispose();
        }

        private void XLSButton_Click(object sender, EventArgs e)
        {
            var D = new OpenFileDialog();

            if (D.ShowDialog() == DialogResult.OK)
            {
                Fm.FileName = D.FileName;
                Fm.DataStructure = new CDTools.Table("Empaque_20000");

                Fm.DataStructure.Fields.Add(new CDTools.Field("Folio", false, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Tienda", false, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Articulo", false, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Cantidad", false, typeof(int), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Caja", false, typeof(string)));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Tipo", true, typeof(string)));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Bastidor", true, typeof(string), 20));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Cerrada", true, typeof(int)));
                Fm.DataStructure.Fields.Add(new CDTools.Field("Embarcada", true, typeof(bool)));


                // Separator is not assigned for Excel, so Fm keeps the delimiter from any earlier
                // file load.
                Fm.Source = CDTools.ImportType.Excel;
                Fm.FileHeader = true;
                Fm.PercentAdvance = CheckPerc.Checked;

                Fm.AsyncDataLoading(CheckVisual.Checked);
            }

            D.Dispose();
        }

        private void DBButton_Click(object sender, EventArgs e)
        {
            // Source must be Database before SetLoadConnection is called, and that call runs
            // without a file dialog.
            Fm.Source = CDTools.ImportType.Database;

            // The load starts only when SetLoadConnection returns true; on false, Fm's Query and
            // PercentAdvance are left unchanged.
            if (Fm.SetLoadConnection())
            {
                Fm.Query = "";
                Fm.PercentAdvance = CheckPerc.Checked;

                Fm.AsyncDataLoading(CheckVisual.Checked);
            }
        }


        private void Fm_PercentChange(int CurRow, int TtRow)
        {
            // The current row and total rows go into the title; for example, 250 and 1000 show
            // "Reading Records: 250/1000".
            this.Text = string.Format("Reading Records: {0}/{1}", CurRow.ToString(), TtRow.ToString());
        }        
    }
}
