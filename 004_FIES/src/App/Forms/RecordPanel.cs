/*
 * Builds a grid that shows a budget node tree, one row per node, with an indented caption, one
 * text box per value and a closing total box. Column layout is built once from the data source's
 * schema field count. Rows are then added by a depth-first walk from the root node, the first time
 * state is refreshed with a source present. Each cell is bound through a path string that grows by
 * child index at every level, and editing a value box triggers a layout refresh.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using App.Editing;
using App.Shortcuts;
using App.Actions;
using Protect_System;


namespace App.Forms
{
public partial class RecordPanel : PageBinding
{
/// <summary>
/// Casts the base data object to a budget node, so a data object of any other type throws here.
/// </summary>
public NodeModel.BudgetNode Source ()
{
return (NodeModel.BudgetNode)(base.GetDataObject());
}

public RecordPanel ()
{
pendingLayout = true;
dataSource = null;
layoutBuilt = false;
rowIndex = -1;
resources = null;
InitializeComponent ();
this.Size = new Size (40, 40);
ApplyDefaults ();
}

protected override void BindControls ()
{
BuildColumns ();
}

public override NodeCollections.BindingResult BuildNode (ActionContext context)
{
NodeCollections.BindingResult result = base.BuildNode (context);
return result;
}

public override void RefreshState()
{
if (Source() != null)
{
// The pending flag makes the columns and rows get built only once, even though RefreshState runs
// many times.
if (pendingLayout)
{
pendingLayout = false;
BuildColumns();
AddNodeRow (Source (),  0, StringTable.Get(102),  0);
// Measured after all rows are added, so the panel grows to fit the whole tree.
this.Height = layoutTable.PreferredSize.Height;
}
}
base.RefreshState ();
}

private void BuildColumns ()
{
// Guards against a second build, since it is reached both from BindControls and from RefreshState.
if (!layoutBuilt) 
{
layoutBuilt = true;
layoutTable.RowStyles.Clear ();
layoutTable.RowStyles.Add (new RowStyle (SizeType.AutoSize,  0f));
// With no schema or no fields, only the row style is reset and the column styles from
// InitializeComponent stay in place.
if (dataSource.GetSchema () != null && dataSource.GetSchema ().GetFields ()  != null)
{
layoutTable.ColumnStyles.Clear ();
int   column = 0;
while (column < levelCount - 1) 
{
layoutTable.ColumnStyles.Add (new ColumnStyle (SizeType.Absolute,  30f));
column++;
}
layoutTable.ColumnStyles.Add (new ColumnStyle (SizeType.Percent,  60f));
fieldCount = dataSource.GetSchema ().GetFields ().GetItems ()  .Count;
// The value columns and the total column share the remaining 40% evenly, so for 3 fields each of
// the 4 columns gets 10%.
float   width = 40f / (fieldCount + 1);
column = 0;
while (column < fieldCount + 1) 
{
layoutTable.ColumnStyles.Add (new ColumnStyle (SizeType.Percent,  width));
column++;
}
layoutTable.ColumnCount = totalColumns + 1;
}
}
}

/// <summary>
/// Adds this node's row, then recurses into its sorted children, so every parent row sits directly
/// above its subtree.
/// </summary>
private void AddNodeRow (NodeModel.BudgetNode  node, int  level, string  path, int  position)
{
rowIndex++;
layoutTable.RowCount += 1;
CaptionLabel  caption = new CaptionLabel  ();
caption.Font = level == 0 ? new Font (this.Font,  FontStyle.Bold) : this.Font;
caption.Margin = new Padding (1);
caption.Dock = DockStyle.Fill;
caption.TextAlign = ContentAlignment.MiddleLeft;
layoutTable.Controls.Add (caption,  level,  rowIndex);
// The caption spans from its indent column up to column levelCount, so the value cells line up for
// all depths: with levelCount 3 and level 1 it covers columns 1 and 2.
if (levelCount - level > 0)
{
layoutTable.SetColumnSpan (caption,  levelCount - level);
}
Collections2.ArgumentList  binding = TextArgumentFactory.Create (string.Format (StringTable.Get(707),  path,  StringTable.Get(686),  StringTable.Get(88)));
caption.SetBinding (binding);
this.RegisterItem (caption);
int   index = 0;
// A node with records gets editable boxes. A node with none, such as a parent, gets one read-only
// bold box per schema field.
if (node.GetRecords ()  .Count > 0)
{
// Records are sorted before the loop so each box's index in its binding path matches the sorted
// order.
node.GetRecords ().Sort (new CriterionList (new NodeFlags.ArgumentValue[] { new Collections2.ArgumentList (new NodeFlags.ArgumentValue[] { DataRecord.Line,  DataKeys.Entry,  LineEntry.Order }) }));
foreach (DataRecord  record in node.GetRecords () )
{
NavigationTextBox  input = new NavigationTextBox ();
input.Dock = DockStyle.Fill;
input.BorderStyle = BorderStyle.FixedSingle;
input.BackColor = SystemColors.ControlLightLight;
layoutTable.Controls.Add (input,  levelCount + index,  rowIndex);
binding = TextArgumentFactory.Create (string.Format (StringTable.Get(727),  path,  StringTable.Get(708),  index,  StringTable.Get(709)));
// An edit refreshes the layout so other cells can show the change.
input.AddChangedHandler (new EventHandler (OnValueChanged));
input.SetBinding (binding);
this.RegisterItem (input);
index++;
}
}
else
{
int   field = 0;
while (field < fieldCount) 
{
NavigationTextBox  fieldBox = new NavigationTextBox ();
fieldBox.Dock = DockStyle.Fill;
fieldBox.SetReadOnly (true);
fieldBox.BorderStyle = BorderStyle.FixedSingle;
fieldBox.Font = new Font (this.Font,  FontStyle.Bold);
layoutTable.Controls.Add (fieldBox,  levelCount + field,  rowIndex);
binding = TextArgumentFactory.Create (string.Format (StringTable.Get(727),  path,  StringTable.Get(725),  field,  StringTable.Get(709)));
fieldBox.SetBinding (binding);
this.RegisterItem (fieldBox);
field++;
}
}
index = 0;
NavigationTextBox  totalBox = new NavigationTextBox ();
totalBox.Dock = DockStyle.Fill;
totalBox.SetReadOnly (true);
totalBox.BorderStyle = BorderStyle.FixedSingle;
totalBox.Font = new Font (this.Font,  FontStyle.Bold);
// The total box always takes column levelCount plus fieldCount, right after the field columns.
layoutTable.Controls.Add (totalBox,  levelCount + fieldCount,  rowIndex);
binding = TextArgumentFactory.Create (string.Format (StringTable.Get(721),  path,  StringTable.Get(722)));
totalBox.SetBinding (binding);
this.RegisterItem (totalBox);
// Children are sorted first, so each child's index in its path follows the sorted order.
node.GetChildren ().Sort (new CriterionList (new NodeFlags.ArgumentValue[] { new Collections2.ArgumentList (new NodeFlags.ArgumentValue[] { NodeModel.BudgetNode.AccountKey,  ColumnKeys.Code }) }));
foreach (NodeModel.BudgetNode  child in node.GetChildren () )
{
string   childPath = string.Format (StringTable.Get(728),  path,  index);
AddNodeRow (child, level + 1, childPath, index);
index++;
}
}

private void OnValueChanged (object sender, EventArgs args)
{
RefreshLayout ();
}

private void OnLayoutPaint (object sender, PaintEventArgs args)
{
}

/// <summary>
/// Draws a bottom border only under cells that hold a control, leaving empty indent cells unlined.
/// </summary>
private void OnCellPaint (object sender, TableLayoutCellPaintEventArgs args)
{
if (layoutTable.GetControlFromPosition (args.Column,  args.Row) != null)
{
args.Graphics.DrawLine (Pens.DarkGray,  args.CellBounds.X,  args.CellBounds.Y + args.CellBounds.Height,  args.CellBounds.X + args.CellBounds.Width,  args.CellBounds.Y + args.CellBounds.Height);
}
}

/// <summary>
/// Disposes the resources object only when it exists and when called from Dispose rather than from
/// a finalizer.
/// </summary>
protected override void Dispose(bool disposing)
{
if (disposing && resources != null)
{
resources.Dispose ();
}
base.Dispose (disposing);
}

/// <summary>
/// Sets up the grid's starting styles. BuildColumns later clears the row styles, and also the
/// column styles when the schema has fields.
/// </summary>
private void InitializeComponent ()
{
this.layoutTable = new TableLayoutGrid ();
(  (  System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit ();
this.SuspendLayout ();
this.layoutTable.ColumnCount = 1;
this.layoutTable.ColumnStyles.Add (new ColumnStyle (SizeType.Percent,  100f));
this.layoutTable.ColumnStyles.Add (new ColumnStyle (SizeType.Absolute,  20f));
this.layoutTable.Dock = DockStyle.Fill;
this.layoutTable.Location = new Point (0, 0);
this.layoutTable.Margin = new Padding (1);
this.layoutTable.Name = StringTable.Get(717);
this.layoutTable.RowCount = 1;
this.layoutTable.RowStyles.Add (new RowStyle ());
this.layoutTable.RowStyles.Add (new RowStyle (SizeType.Absolute,  20f));
this.layoutTable.RowStyles.Add (new RowStyle (SizeType.Absolute,  20f));
this.layoutTable.Size = new Size (613, 209);
this.layoutTable.TabIndex = 2;
this.layoutTable.CellPaint += new TableLayoutCellPaintEventHandler (OnCellPaint);
this.layoutTable.Paint += new PaintEventHandler (OnLayoutPaint);
this.AutoScaleMode = AutoScaleMode.None;
this.Controls.Add (this.layoutTable);
this.SetDockMode (LayoutNamespace.DockMode.None);
this.SetSizeMode (SizeNamespace.SizeMode.None);
this.MinimumSize = new Size (613,  66);
this.Name = StringTable.Get(734);
this.Size = new Size (613, 209);
(  (  System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit ();
this.ResumeLayout (false);
}
}
}
