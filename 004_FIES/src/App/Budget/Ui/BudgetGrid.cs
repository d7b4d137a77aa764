/*
 * Shows a budget tree as a two-part grid of bound text boxes. A fixed header in tbSuperior holds
 * the root node's title row. An expandable body in tbl holds one row per sub-node title and one
 * per visible schema layout line, and each row carries a code or total box plus one box per
 * non-hidden, non-deleted catalog account. The first RefreshState that sees a root node builds the
 * column styles and the header once; after that, double-clicking the header label fills or clears
 * the body recursively and resizes this control's row in the parent form. Every total box is
 * registered in diccControlLugarValor under a record key string, and ActualizarTotal compares that
 * record's Total with the sum of its twelve periods on each refresh and on each edit of an account
 * box.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using Protect_System;
using App.Shortcuts;
using App.Editing;
using Ui.ColumnGrid;
using NodeModel;
using NodeKinds;
using NodeFlags;
using Collections2;
using LayoutNamespace;
using SizeNamespace;

namespace App.Budget.Ui
{
    /// <summary>
    /// Page control bound to a budget node; the numbers passed to the four-argument constructor
    /// drive the column layout, and the parent form is told about row-height changes.
    /// </summary>
    public class BudgetGrid : PageBinding
    {
        #region Public

        /// <summary>
        /// RefreshState builds the header only when this is non-null, and the body rows are built
        /// recursively starting from it.
        /// </summary>
        public BudgetNode RootNode
        {
            get { return (BudgetNode)base.GetEntity(); }
        }

        #endregion

        #region No Public
        /// <summary>
        /// Added to 3 to give the ColumnCount of both tables in AdicionarControles.
        /// </summary>
        private int ctecolumnasBase;
        /// <summary>
        /// Number of 30-pixel indent columns. Labels start at their level's column and end at
        /// column ctespaciosGrid, so column ctespaciosGrid+1 holds the warning button, +2 the code
        /// or total box and +3 onward the account boxes. Example: with 2, a level-1 title spans
        /// columns 1-2.
        /// </summary>
        private int ctespaciosGrid;
        /// <summary>
        /// Controls how many percent-width columns follow the 80-pixel column; the loop adds one
        /// more than this value.
        /// </summary>
        private int ctecolumnasLugar;
        /// <summary>
        /// Parent form whose row height for this control is set on expand and reset on collapse.
        /// </summary>
        private ColumnGridForm lcontrolpadre;
        /// <summary>
        /// Filled once in the constructor; its order by Code fixes the column order of the account
        /// boxes in every row.
        /// </summary>
        private List<Account> accounts;

        /// <summary>
        /// Body table; it has rows only while the body is expanded.
        /// </summary>
        private TableLayoutGrid tbl;
        /// <summary>
        /// True until the first RefreshState that sees a root node, so the columns and header are
        /// built exactly once.
        /// </summary>
        bool encabezadoPendiente = true;
        /// <summary>
        /// Index of the last row added. Each row builder increments it before placing controls, so
        /// body rows start at 1. LimpiarDatosTbl resets it to 0.
        /// </summary>
        int filaLugar = 0;
        /// <summary>
        /// Maps a record key string (a total box query without its last two arguments) to that
        /// total box. RefreshState iterates it, and ActualizarTotal looks boxes up in it.
        /// </summary>
        Hashtable diccControlLugarValor = new Hashtable();
        /// <summary>
        /// True while the body is collapsed, so the next header double-click expands it.
        /// </summary>
        bool crecer = true;

        #endregion

        #region CodigoGenerado

        /// <summary>
        /// Accounts come from the catalog of a configuration section named by a string table entry.
        /// Hidden and deleted accounts are dropped, and the rest are sorted by Code.
        /// </summary>
        public BudgetGrid()
        {
            this.InitializeComponent();
            ConfigSection seccion = ConfigManager.GetSection(StringTable.Get(93));
            IEnumerable<Account> cuentas = seccion.Catalog.Accounts;
            this.accounts = cuentas.Where(x => !x.IsHidden() && !x.IsDeleted()).OrderBy(x => x.Code).ToList();
        }

        /// <summary>
        /// Chains to the default constructor so the components and accounts exist first. The layout
        /// is not built here but on the first RefreshState that has a root node.
        /// </summary>
        public BudgetGrid(int columnasBase, int spaciosGrid, int columnasLugar, ColumnGridForm controlPadre) : this()
        {
            this.ctecolumnasBase = columnasBase;
            this.ctespaciosGrid = spaciosGrid;
            this.ctecolumnasLugar = columnasLugar;
            this.lcontrolpadre = controlPadre;
        }

        /// <summary>
        /// The header is built lazily because RootNode can still be null at construction. After the
        /// base refresh, every registered total box is checked again so its colour and tooltip
        /// follow the current data.
        /// </summary>
        public override void RefreshState()
        {
            if (this.RootNode != null)
            {
                if (this.encabezadoPendiente)
                {
                    this.encabezadoPendiente = false;
                    this.AdicionarControles();
                    // The root's title row goes into tbSuperior at row filaLugar, which is still 0
                    // here.
                    this.InfoManejoControles(this.RootNode, 0, String.Empty);
                }
            }
            base.RefreshState();
            // The map is empty while the body is collapsed, so no totals are checked then.
            foreach (DictionaryEntry item in this.diccControlLugarValor)
            {
                NavigationTextBox txtTotal = (NavigationTextBox)item.Value;
                // Dropping the last two arguments of the total box's query gives the record key.
                // The record's Totals and Total are read through it, and its string matches the
                // key the box was stored under.
                ArgumentList clave = txtTotal.Query.Slice(0, txtTotal.Query.Count - 2);
                DataRecord registro = (DataRecord)clave.GetValue(txtTotal.DataContext);
                this.ActualizarTotal(registro, clave);
            }
        }

        /// <summary>
        /// Does nothing unless the budget has a schema with a layout; in that case tbl keeps 0
        /// columns and tbSuperior 1, as set in InitializeComponent. Identical styles go into both
        /// tables so the header and body columns line up.
        /// </summary>
        private void AdicionarControles()
        {
            if (this.RootNode.Budget.Schema != null && this.RootNode.Budget.Schema.Layout != null)
            {
                for (int i = 0; i < this.ctespaciosGrid; i++)
                {
                    this.tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
                    this.tbSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
                }

                this.tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
                this.tbSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
                this.tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
                this.tbSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
                // Evaluates as (70 / ctecolumnasLugar) + 1. For 4 that is 17.5 + 1 = 18.5, applied
                // to each of the 5 columns the loop adds.
                float anchoCol = 70F / this.ctecolumnasLugar + 1;
                for (int i = 0; i < this.ctecolumnasLugar + 1; i++)
                {
                    this.tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, anchoCol));
                    this.tbSuperior.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, anchoCol));
                }
                this.tbl.ColumnCount = this.ctecolumnasBase + 3;
                this.tbSuperior.ColumnCount = this.ctecolumnasBase + 3;
            }
        }

        /// <summary>
        /// The header holds only the root's title row, placed in tbSuperior.
        /// </summary>
        private void InfoManejoControles(BudgetNode nodo, int nivel, string cadenapadre)
        {
            this.AgregarFilaTitulo(nodo, this.tbSuperior, nivel, cadenapadre);
        }

        /// <summary>
        /// Adds one title row for a node: a caption label, an editable code box in column
        /// ctespaciosGrid+2 and one bound box per account. All queries are built from the
        /// cadenapadre path prefix. Level 0 gets a bold label and the expand/collapse double-click
        /// handler.
        /// </summary>
        private void AgregarFilaTitulo(BudgetNode nodo, TableLayoutPanel table, int nivel, string cadenapadre)
        {
            CaptionLabel nombreLugar = new CaptionLabel();
            nombreLugar.Font = nivel == 0 ? new Font(this.Font, FontStyle.Bold) : this.Font;
            nombreLugar.Margin = new Padding(1);
            nombreLugar.Dock = DockStyle.Fill;
            nombreLugar.TextAlign = ContentAlignment.MiddleLeft;
            if (nivel == 0)
            {
                nombreLugar.DoubleClick += new EventHandler(this.EtiquetaTitulo_DoubleClick);
            }
            table.Controls.Add(nombreLugar, nivel, this.filaLugar);
            // The span always ends at column ctespaciosGrid. Example: with ctespaciosGrid 3, a
            // level-0 label covers columns 0-3 and a level-2 label covers columns 2-3.
            table.SetColumnSpan(nombreLugar, this.ctespaciosGrid + 1 - nivel);
            ArgumentList consulta = TextArgumentFactory.Parse(string.Format(StringTable.Get(707), cadenapadre, StringTable.Get(686), StringTable.Get(88)));
            nombreLugar.SetBinding(consulta);
            this.RegisterControl(nombreLugar);

            //Codigo
            NavigationTextBox txtCodigoLugar = new NavigationTextBox();
            txtCodigoLugar.Dock = DockStyle.Fill;
            txtCodigoLugar.BorderStyle = BorderStyle.FixedSingle;
            txtCodigoLugar.SetReadOnly(false);
            table.Controls.Add(txtCodigoLugar, this.ctespaciosGrid + 2, this.filaLugar);
            txtCodigoLugar.SetBinding(TextArgumentFactory.Parse(string.Format(StringTable.Get(721), cadenapadre, StringTable.Get(722))));
            this.RegisterControl(txtCodigoLugar);

            int posicion = 1;
            // Shared prefix for the row's account boxes; each box's query is this prefix extended
            // with a PlanRow for its account code.
            ArgumentList valorMostrar = TextArgumentFactory.Parse(string.Format(StringTable.Get(721), cadenapadre, StringTable.Get(723)));
            foreach (Account cuenta in this.accounts)
            {
                NavigationTextBox txtCuenta = new NavigationTextBox();
                txtCuenta.Dock = DockStyle.Fill;
                txtCuenta.SetReadOnly(false);
                txtCuenta.BorderStyle = BorderStyle.FixedSingle;
                txtCuenta.Font = new Font(this.Font, FontStyle.Bold);
                txtCuenta.SetBinding(valorMostrar.Extend(true, new BindingMode[] { new PlanRow(cuenta.Code) }));
                this.RegisterControl(txtCuenta);
                // posicion starts at 1, so the first account box lands in column ctespaciosGrid+3,
                // right after the code box.
                table.Controls.Add(txtCuenta, this.ctespaciosGrid + posicion + 2, this.filaLugar);
                posicion++;
            }
        }

        /// <summary>
        /// Appends a node's rows to tbl depth-first. A node without items gets its line rows before
        /// its sub-nodes. A node with items gets them after its sub-nodes, with total boxes and
        /// warning buttons. Level 0 adds no title row because the root's title is in tbSuperior.
        /// </summary>
        private void AgregarFilasNodo(BudgetNode nodo, int nivel, string cadenapadre)
        {
            if (nivel > 0)
            {
                this.filaLugar++;
                this.tbl.RowCount += 1;
                this.AgregarFilaTitulo(nodo, this.tbl, nivel, cadenapadre);
            }

            if (nodo.Items.Count == 0)
            {
                int indice = 0;
                // indice counts hidden lines too, so the index in each query matches the line's
                // position in Layout.Lines. Example: with lines hidden, shown, the shown line uses
                // index 1.
                foreach (LineEntry linea in this.RootNode.Budget.Schema.Layout.Lines)
                {
                    if (linea.Visible.IsNull() || linea.Visible.Value == false)
                    {
                        indice++;
                        continue;
                    }
                    this.filaLugar++;
                    this.tbl.RowCount += 1;

                    CaptionLabel info = new CaptionLabel();
                    info.Font = new Font(this.Font, FontStyle.Bold | FontStyle.Italic);
                    info.Dock = DockStyle.Fill;
                    info.TextAlign = ContentAlignment.MiddleLeft;
                    info.Margin = new Padding(1);
                    this.tbl.Controls.Add(info, nivel + 1, this.filaLugar);
                    // Line labels start one column deeper than the node's title and still end at
                    // column ctespaciosGrid.
                    this.tbl.SetColumnSpan(info, this.ctespaciosGrid - nivel);
                    info.SetBinding(TextArgumentFactory.Parse(string.Format(StringTable.Get(724), cadenapadre, StringTable.Get(725), indice, StringTable.Get(713), StringTable.Get(726), StringTable.Get(88))));
                    this.RegisterControl(info);

                    //Codigo
                    NavigationTextBox txtcodigo = new NavigationTextBox();
                    txtcodigo.Dock = DockStyle.Fill;
                    txtcodigo.BorderStyle = BorderStyle.FixedSingle;
                    txtcodigo.SetReadOnly(false);
                    this.tbl.Controls.Add(txtcodigo, this.ctespaciosGrid + 2, this.filaLugar);
                    txtcodigo.SetBinding(TextArgumentFactory.Parse(string.Format(StringTable.Get(727), cadenapadre, StringTable.Get(725), indice, StringTable.Get(709))));
                    this.RegisterControl(txtcodigo);

                    ArgumentList valorMostrar = TextArgumentFactory.Parse(string.Format(StringTable.Get(727), cadenapadre, StringTable.Get(725), indice, StringTable.Get(711)));
                    int posicion = 1;
                    foreach (Account cuenta in this.accounts)
                    {
                        NavigationTextBox txtCuenta = new NavigationTextBox();
                        txtCuenta.Dock = DockStyle.Fill;
                        txtCuenta.SetReadOnly(false);
                        txtCuenta.BorderStyle = BorderStyle.FixedSingle;
                        txtCuenta.Font = new Font(this.Font, FontStyle.Bold);
                        this.tbl.Controls.Add(txtCuenta, this.ctespaciosGrid + posicion + 2, this.filaLugar);
                        txtCuenta.SetBinding(valorMostrar.Extend(true, new BindingMode[] { new PlanRow(cuenta.Code) }));
                        this.RegisterControl(txtCuenta);
                        posicion++;
                    }
                    indice++;
                }
            }

            int indiceHijo = 0;
            // Sub-nodes are sorted in place by OrderField and then Code before their paths are
            // built, so a child's path index is its position after sorting.
            nodo.SubNodes.Sort(new CriterionList(new ArgumentValue[] { new ArgumentList(new ArgumentValue[] { BudgetNode.OrderField, ColumnKeys.Code }) }));
            foreach (BudgetNode hijo in nodo.SubNodes)
            {
                // The child's path combines the parent path and the child index, so every query in
                // the child's rows resolves under it.
                string cadenaHijo = string.Format(StringTable.Get(728), cadenapadre, indiceHijo);
                this.AgregarFilasNodo(hijo, nivel + 1, cadenaHijo);
                indiceHijo++;
            }

            if (nodo.Items.Count > 0)
            {
                int indice = 0;
                foreach (LineEntry linea in this.RootNode.Budget.Schema.Layout.Lines)
                {
                    if (linea.Visible.IsNull() || linea.Visible.Value == false)
                    {
                        indice++;
                        continue;
                    }
                    this.filaLugar++;
                    this.tbl.RowCount += 1;

                    CaptionLabel info = new CaptionLabel();
                    info.Dock = DockStyle.Fill;
                    info.TextAlign = ContentAlignment.MiddleLeft;
                    info.Margin = new Padding(1);
                    this.tbl.Controls.Add(info, nivel + 1, this.filaLugar);
                    this.tbl.SetColumnSpan(info, this.ctespaciosGrid - nivel);
                    info.SetBinding(TextArgumentFactory.Parse(string.Format(StringTable.Get(724), cadenapadre, StringTable.Get(708), indice, StringTable.Get(713), StringTable.Get(726), StringTable.Get(88))));
                    this.RegisterControl(info);

                    Panel panelAviso = new Panel();
                    panelAviso.Dock = DockStyle.Fill;
                    panelAviso.AutoSize = true;
                    panelAviso.Height = 20;
                    panelAviso.Width = 20;

                    // Warning button placed in column ctespaciosGrid+1 with image 0. Its Tag holds
                    // the total box so Exclam_Click can show that box's tooltip.
                    Button exclam = new Button();
                    exclam.FlatStyle = FlatStyle.Flat;
                    exclam.ImageList = this.MyImageList;
                    exclam.ImageIndex = 0;
                    exclam.Width = 26;
                    exclam.Height = 26;
                    exclam.Dock = DockStyle.Right;
                    exclam.FlatAppearance.BorderSize = 0;
                    exclam.Click += new EventHandler(this.Exclam_Click);

                    NavigationTextBox txtTotal = new NavigationTextBox();
                    txtTotal.Dock = DockStyle.Fill;
                    txtTotal.BorderStyle = BorderStyle.FixedSingle;
                    txtTotal.BackColor = SystemColors.ControlLightLight;
                    txtTotal.SetReadOnly(false);
                    exclam.Tag = txtTotal;

                    panelAviso.Controls.Add(exclam);
                    this.tbl.Controls.Add(panelAviso, this.ctespaciosGrid + 1, this.filaLugar);
                    this.tbl.Controls.Add(txtTotal, this.ctespaciosGrid + 2, this.filaLugar);
                    txtTotal.SetBinding(TextArgumentFactory.Parse(string.Format(StringTable.Get(727), cadenapadre, StringTable.Get(708), indice, StringTable.Get(709))));
                    this.RegisterControl(txtTotal);
                    // Registers the total box under its query without the last two arguments;
                    // RefreshState derives the same key again from the box.
                    this.diccControlLugarValor[txtTotal.Query.Slice(0, txtTotal.Query.Count - 2).ToString()] = txtTotal;

                    ArgumentList valorMostrar = TextArgumentFactory.Parse(string.Format(StringTable.Get(727), cadenapadre, StringTable.Get(708), indice, StringTable.Get(711)));
                    int posicion = 1;
                    foreach (Account cuenta in this.accounts)
                    {
                        NavigationTextBox txtcodigoextra = new NavigationTextBox();
                        txtcodigoextra.Dock = DockStyle.Fill;
                        txtcodigoextra.BorderStyle = BorderStyle.FixedSingle;
                        txtcodigoextra.BackColor = SystemColors.ControlLightLight;
                        // Editing any account box in this row re-checks the row's total through
                        // txtcodigoextra_CambioValor.
                        txtcodigoextra.AddChangedHandler(new EventHandler(this.txtcodigoextra_CambioValor));
                        txtcodigoextra.SetBinding(valorMostrar.Extend(true, new BindingMode[] { new PlanRow(cuenta.Code) }));
                        this.RegisterControl(txtcodigoextra);
                        this.tbl.Controls.Add(txtcodigoextra, this.ctespaciosGrid + posicion + 2, this.filaLugar);
                        posicion++;
                    }
                    indice++;
                }
            }
        }

        /// <summary>
        /// Expanding builds all rows from the root, refreshes so the newly registered totals are
        /// checked, and sets the row height to the table's preferred height plus 30. Layout is
        /// suspended meanwhile so the many additions do not trigger repeated layouts.
        /// </summary>
        private void EtiquetaTitulo_DoubleClick(object sender, EventArgs e)
        {
            if (this.crecer)
            {
                this.tbl.SuspendLayout();
                this.AgregarFilasNodo(this.RootNode, 0, String.Empty);
                ((DocGenerator)this).RefreshState();
                this.lcontrolpadre.SetRowHeight(this, this.tbl.PreferredSize.Height + 30F);
                this.tbl.ResumeLayout(true);
                this.crecer = false;
            }
            else
            {
                // The table is cleared before RefreshState runs, so the dictionary is empty and no
                // totals are recomputed until the rows are added again.
                this.tbl.SuspendLayout();
                this.LimpiarDatosTbl();
                ((DocGenerator)this).RefreshState();
                this.lcontrolpadre.ResetRowHeight(this);
                this.tbl.ResumeLayout(true);
                this.crecer = true;
            }
        }

        /// <summary>
        /// Returns the body to empty: rows, controls, row styles and the total map are all cleared,
        /// and filaLugar goes back to 0 so the next expansion again starts at row 1.
        /// </summary>
        private void LimpiarDatosTbl()
        {
            this.filaLugar = 0;
            this.tbl.RowCount = 0;
            this.tbl.Controls.Clear();
            this.tbl.RowStyles.Clear();
            this.diccControlLugarValor.Clear();
        }

        /// <summary>
        /// Shows the text ActualizarTotal last set as the total box's tooltip, next to that box,
        /// for 2000 ms.
        /// </summary>
        void Exclam_Click(object sender, EventArgs e)
        {
            NavigationTextBox cbx = (NavigationTextBox)((Button)sender).Tag;
            toolTip1.Show(toolTip1.GetToolTip(cbx), cbx, 2000);
        }

        /// <summary>
        /// The account box's query without its last three arguments is the record key. Its string
        /// must match a key in diccControlLugarValor for ActualizarTotal to find the row's total
        /// box. The whole page is refreshed afterwards.
        /// </summary>
        void txtcodigoextra_CambioValor(object sender, EventArgs e)
        {
            NavigationTextBox txt = (NavigationTextBox)sender;
            ArgumentList clave = txt.Query.Slice(0, txt.Query.Count - 3);
            DataRecord registro = (DataRecord)clave.GetValue(txt.DataContext);
            this.ActualizarTotal(registro, clave);
            ((DocGenerator)this).RefreshState();
        }

        /// <summary>
        /// Sums the twelve period values as ints and compares the sum with Total, treating a null
        /// Total as 0. The box turns pink on a mismatch and green on a match, and its tooltip
        /// states the difference. Example: Total 1200 with periods summing to 1150 gives pink,
        /// difference 50 and entry 729 followed by 50; periods summing to 1250 gives -50 and entry
        /// 730 followed by 50.
        /// </summary>
        private void ActualizarTotal(DataRecord registro, ArgumentList clave)
        {
            PeriodTotals periodos = registro.Totals;
            int suma = this.ValorEntero(periodos.Period1) + this.ValorEntero(periodos.Period2) + this.ValorEntero(periodos.Period3)
                + this.ValorEntero(periodos.Period4) + this.ValorEntero(periodos.Period5) + this.ValorEntero(periodos.Period6)
                + this.ValorEntero(periodos.Period7) + this.ValorEntero(periodos.Period8) + this.ValorEntero(periodos.Period9)
                + this.ValorEntero(periodos.Period10) + this.ValorEntero(periodos.Period11) + this.ValorEntero(periodos.Period12);
            // The key must be present; the map holds only the total boxes of the currently built
            // body rows.
            NavigationTextBox txtTotal = (NavigationTextBox)this.diccControlLugarValor[clave.ToString()];
            decimal total = registro.Total.Value ?? 0m;
            if ((decimal)suma != total)
            {
                txtTotal.BackColor = Color.LightPink;
            }
            else
            {
                txtTotal.BackColor = Color.LightGreen;
            }
            decimal diferencia = total - suma;
            string mensaje = string.Empty;
            if (diferencia > 0m)
            {
                mensaje = StringTable.Get(729) + diferencia.ToString();
            }
            else if (diferencia < 0m)
            {
                mensaje = StringTable.Get(730) + Math.Abs(diferencia).ToString();
            }
            else
            {
                mensaje = StringTable.Get(731);
            }
            this.toolTip1.SetToolTip(txtTotal, mensaje);
        }

        /// <summary>
        /// Each period value goes through an explicit int cast, so the compared sum is a whole
        /// number while Total stays decimal.
        /// </summary>
        private int ValorEntero(PeriodValue valor)
        {
            return (int)valor.Value;
        }

        /// <summary>
        /// Draws a dark gray line along the bottom edge of each cell that holds a control, so row
        /// separators appear only where there is content.
        /// </summary>
        void EventoCellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (tbl.GetControlFromPosition(e.Column, e.Row) != null)
            {
                e.Graphics.DrawLine(Pens.DarkGray, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height, e.CellBounds.X + e.CellBounds.Width, e.CellBounds.Y + e.CellBounds.Height);
            }
        }

        /// <summary>
        /// Disposing components also releases the tooltip and image list created against it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Hosts both tables. tbSuperior is added after tbl, so it docks to the top first and tbl
        /// fills the remaining space.
        /// </summary>
        private Panel panelControl;
        /// <summary>
        /// Balloon tooltip whose text for each total box is set by ActualizarTotal and shown by
        /// Exclam_Click.
        /// </summary>
        private ToolTip toolTip1;
        /// <summary>
        /// Image 0 is the one used on every warning button.
        /// </summary>
        private ImageList MyImageList;
        /// <summary>
        /// Header table with one fixed 26-pixel row holding the root's title row.
        /// </summary>
        private TableLayoutGrid tbSuperior;
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BudgetGrid));
            this.panelControl = new System.Windows.Forms.Panel();
            this.tbl = new TableLayoutGrid(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.MyImageList = new System.Windows.Forms.ImageList(this.components);
            this.tbSuperior = new TableLayoutGrid(this.components);
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            // 
            // tbSuperior
            // 
            this.tbSuperior.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tbSuperior.ColumnCount = 1;
            this.tbSuperior.ColumnStyles.Clear();
            this.tbSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbSuperior.Location = new System.Drawing.Point(0, 0);
            this.tbSuperior.Margin = new System.Windows.Forms.Padding(1);
            this.tbSuperior.Name = StringTable.Get(717);
            this.tbSuperior.RowCount = 1;
            this.tbSuperior.RowStyles.Clear();
            this.tbSuperior.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tbSuperior.Size = new System.Drawing.Size(20, 26);
            this.tbSuperior.TabIndex = 3;
            // 
            // tbl
            // 
            this.tbl.ColumnCount = 0;
            this.tbl.ColumnStyles.Clear();
            this.tbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl.Location = new System.Drawing.Point(0, 20);
            this.tbl.Margin = new System.Windows.Forms.Padding(1);
            this.tbl.Name = StringTable.Get(677);
            this.tbl.RowStyles.Clear();
            this.tbl.Size = new System.Drawing.Size(20, 0);
            this.tbl.TabIndex = 2;
            this.tbl.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.EventoCellPaint);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // MyImageList
            // 
            this.MyImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.Get(634))));
            this.MyImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.MyImageList.Images.SetKeyName(0, StringTable.Get(679));
            this.MyImageList.Images.SetKeyName(1, StringTable.Get(680));
            this.MyImageList.Images.SetKeyName(2, StringTable.Get(732));
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.tbl);
            this.panelControl.Controls.Add(this.tbSuperior);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = StringTable.Get(228);
            this.panelControl.Size = new System.Drawing.Size(776, 150);
            this.panelControl.TabIndex = 0;
            // 
            // BudgetGrid
            // 
            this.Controls.Add(this.panelControl);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.SetDockMode(DockMode.None);
            this.SetSizeMode(SizeMode.None);
            this.MinimumSize = new System.Drawing.Size(20, 20);
            this.Name = StringTable.Get(733);
            this.Size = new System.Drawing.Size(20, 20);
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
