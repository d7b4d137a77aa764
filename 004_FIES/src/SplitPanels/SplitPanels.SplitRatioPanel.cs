namespace SplitPanels {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using App.Budget.Ui;
    using App.Editing;
    using App.Shortcuts;
    using Collections2;
    using NodeFlags;
    using NodeInterop;
    using NodeKinds;
    using NodeModel;
    using Protect_System;
    using Toolbar;
    using __n0d0bae70fd769033eb1374f4;
    using __na4a768c18a4c722f6354c53b;
    using __nb1e6defd033f950d51c26734;
    using __nb8d7101b6c18264a46b70801;
    using __nddeb40da50deba1f0984048a;
    using __nf6a90f306500c2d81f1eff46;
    using __nfdb01a08635f417b35eb5221;
    using a0f64621e7994b5ba29fdd7ca135a92e;
    using b04be70234c448c8b5cf31306f5a4de7;
    using b4b6b866c8fe44eea88ed0dfc3b826a1;
    using b989ba78be9c40fb85661a32be511a2b;
    using d301ecac0a054403a1332905c853c459;
    using d3d9f5df1732485dafa3fc5b775ac2cb;
    using fa92b4e955494b1eaffa953a370bdcb2;

    /// <summary>
    /// Panel with one caption, one row view per value format, and a bottom strip of twelve period
    /// boxes. Each box is coloured by whether its period totals 100.
    /// </summary>
    public class SplitRatioPanel : PageBinding {
        private Dictionary<PlanRow, NavigationTextBox> editorsByRow;
        private IContainer components;
        private TableLayoutPanel layoutPanel;
        private TableLayoutPanel valuesPanel;
        private CaptionLabel captionLabel;
        private ImageList imageList;
        private NavigationTextBox valueBox1;
        private NavigationTextBox valueBox2;
        private NavigationTextBox valueBox3;
        private NavigationTextBox valueBox4;
        private NavigationTextBox valueBox5;
        private NavigationTextBox valueBox6;
        private NavigationTextBox valueBox7;
        private NavigationTextBox valueBox8;
        private NavigationTextBox valueBox9;
        private NavigationTextBox valueBox10;
        private NavigationTextBox valueBox11;
        private NavigationTextBox valueBox12;

        private ItemNode GetItem() {
            return (ItemNode)(object)base.__n3da490d3cd6963832b10c02b();
        }

        public SplitRatioPanel() {
            // True means the rows have not been built yet. RefreshLayout builds them once an item
            // is present.
            b0df762bfff14553b99e088893905cbc = true;
            this.editorsByRow = new Dictionary<PlanRow, NavigationTextBox>();
            this.components = null;
            this.InitializeComponent();
        }

        protected override void __nfe0024f77231eb91b6aced22() {
            ArgumentValue[] arguments = new ArgumentValue[3];
            arguments[0] = ItemNode.__n6929ab08c0f61de365fbc025;
            arguments[1] = BudgetNode.cf8a007c86444ea19caa85335dbdae94;
            arguments[2] = ColumnKeys.__n0995cf3c673828f459da485f;
            this.captionLabel.a71d0a6419fb49729e1f6879b6e81af8(new ArgumentList(arguments));
            this.ae47c16c7ef54d878d1bc86a51dd821a((ControlItem)this.captionLabel);
            // Each period row key gets one value box. Order fixes which box shows which period,
            // and Dictionary.Add throws if a key is added twice.
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.fe6cb2f40af541e7b091bdb8971441ee, this.valueBox1);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.__n4753a627e96122a9e2bc799e, this.valueBox2);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.e9cd22b51a714957b43054c65b198584, this.valueBox3);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.__n55501f2bc6421c7033ef3482, this.valueBox4);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.__n2596cbdc83f3abdae6a79681, this.valueBox5);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.__nbba0f0711d48d4b17ec92c56, this.valueBox6);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.__nf943c83a4b9725a6d6a917d2, this.valueBox7);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.__n2b10d7a998d2b39b8d22ee40, this.valueBox8);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.__na63b0fa59996818b02dfdc38, this.valueBox9);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.__n68b708770e3ad5bb92073b03, this.valueBox10);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.__n0704b2502a0a6ef52b09d8a5, this.valueBox11);
            this.editorsByRow.Add(__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a.__n25dc7d37c930a6320494800a, this.valueBox12);
            // Each box is bound to its own period of the same row and then registered, so all
            // twelve are bound the same way as the caption.
            foreach (KeyValuePair<PlanRow, NavigationTextBox> pair in this.editorsByRow) {
                arguments = new ArgumentValue[2];
                arguments[0] = ItemNode.a1a8e7f0a8f84c9488037dc67a116a92;
                arguments[1] = pair.Key;
                pair.Value.a71d0a6419fb49729e1f6879b6e81af8(new ArgumentList(arguments));
                this.ae47c16c7ef54d878d1bc86a51dd821a((ControlItem)pair.Value);
            }
        }

        /// <summary>
        /// The order of this list sets both the on-screen row order and which split share each
        /// format receives.
        /// </summary>
        private List<ValueFormat> LoadRowFormats() {
            __n93a7a099ca4245ab5a6b1737.__n7230b67a13a25505fedb80f9 query = new __n93a7a099ca4245ab5a6b1737.__n7230b67a13a25505fedb80f9();
            ((IParameterStore)query).__n7689b6a102e4890b722c9a05(StringTable.ars(421));
            ((IParameterStore)query).__nec6aa602a2ddaa1c52623532 = new CommandBinding(ValueFormat.__n98c82fdf071ee8b921b186ca, new ValueHolder(1));
            query.b8ead51481c4457f9ccdffa2de0ff8b2().__n9804968a9b762bb1de133ad8((BindingMode)ValueFormat.__nc24a64d8efac8bcab8e658f7);
            return System.Linq.Enumerable.ToList<ValueFormat>(System.Linq.Enumerable.Cast<ValueFormat>((System.Collections.IEnumerable)query.__n33472299f4688e726a36a1b4()));
        }

        public override void RefreshLayout() {
            // The flag is cleared before the rows are built, so they are added only once. Later
            // calls skip straight to the base refresh and the highlighting.
            if (this.GetItem() != null && b0df762bfff14553b99e088893905cbc) {
                b0df762bfff14553b99e088893905cbc = false;
                List<ValueFormat> formats = this.LoadRowFormats();
                Dictionary<int, int> shares = new Dictionary<int, int>();
                int remainingCount = formats.Count;
                decimal share = 0;
                decimal remaining = 100;
                int index = 0;
                // Splits 100 into whole shares, one per format. Each pass rounds what is left
                // divided by the formats still to fill, so the last share takes the exact
                // remainder and the shares always sum to 100. For 3 formats: 100/3 = 33.33 gives
                // 33, 67/2 = 33.5 gives 34 (Math.Round rounds halves to even), and 33/1 gives 33.
                // With no formats the loop never runs and shares stays empty.
                while (remainingCount > 0) {
                    share = remaining / remainingCount;
                    int rounded = (int)Math.Round(share, 0);
                    shares.Add(index++, rounded);
                    remaining -= rounded;
                    remainingCount--;
                }
                index = 0;
                foreach (ValueFormat format in formats) {
                    RowMatcher matcher = new RowMatcher();
                    matcher.Format = format;
                    this.layoutPanel.RowCount += 1;
                    FieldCollection entries = this.GetItem().e93f126cdb544d4a848461c961542d14();
                    DisplayFormat entry = System.Linq.Enumerable.FirstOrDefault<AccountState>(entries, new Func<AccountState, bool>(matcher.MatchesEntry)) as DisplayFormat;
                    // When no existing entry has this format, the object from the collection call
                    // takes its place and gets the format set on it. Every format therefore ends
                    // up with a row.
                    if (entry == null) {
                        entry = this.GetItem().e93f126cdb544d4a848461c961542d14().__n6e6e6630bc2a8a1d3b26ddde() as DisplayFormat;
                        entry.__nceb2b59c4d5b98e9012111d5(matcher.Format);
                    }

                    if (((AccountState)this.GetItem()).__n1544c2feaf1fa80df6c10311()) {
                        FieldCollection fallbackEntries = this.GetItem().__ndecfce84afbece4a71df3482().__n09708e119c3bd5044d039bfb().__n445511654f9d2de45c134649().__nac6a527ef382d077709f480d().d4da90da8d074ac6b63dc8caacf49d7b();
                        __n5883d5cd93ca07b6f5f78e78.__nb001c0f7e674ee4adcce821a source = System.Linq.Enumerable.FirstOrDefault<AccountState>(fallbackEntries, new Func<AccountState, bool>(matcher.MatchesFallback)) as __n5883d5cd93ca07b6f5f78e78.__nb001c0f7e674ee4adcce821a;
                        __na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a row = (__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a)(object)entry;
                        // A matching fallback row has all twelve of its period values copied.
                        // Without one, each period gets this row's share from the split.
                        if (source != null) {
                            __na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a sourceRow = (__na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a)(object)source;
                            row.e4f5ea7fefeb4d4ba087a7a4f421d522().__nec360ace5824901bff240d2d(sourceRow.e4f5ea7fefeb4d4ba087a7a4f421d522().__n9345b7615a64dd8b45320bf1());
                            row.__n2edda0c1c6a7406ecd69c0d5().__nec360ace5824901bff240d2d(sourceRow.__n2edda0c1c6a7406ecd69c0d5().__n9345b7615a64dd8b45320bf1());
                            row.__nbd55dc35bf5dafe7106a0678().__nec360ace5824901bff240d2d(sourceRow.__nbd55dc35bf5dafe7106a0678().__n9345b7615a64dd8b45320bf1());
                            row.b8f7d7c043724a3287ecd93608a69b4f().__nec360ace5824901bff240d2d(sourceRow.b8f7d7c043724a3287ecd93608a69b4f().__n9345b7615a64dd8b45320bf1());
                            row.a8536fe18f064a5280ca9f2bfa7c354a().__nec360ace5824901bff240d2d(sourceRow.a8536fe18f064a5280ca9f2bfa7c354a().__n9345b7615a64dd8b45320bf1());
                            row.cc2a14138b9c42b694f3be3a0dff4c29().__nec360ace5824901bff240d2d(sourceRow.cc2a14138b9c42b694f3be3a0dff4c29().__n9345b7615a64dd8b45320bf1());
                            row.__na14034d695f0bf2c0bd0b9db().__nec360ace5824901bff240d2d(sourceRow.__na14034d695f0bf2c0bd0b9db().__n9345b7615a64dd8b45320bf1());
                            row.c52efdb4972b4c6e94aed7218b5328f7().__nec360ace5824901bff240d2d(sourceRow.c52efdb4972b4c6e94aed7218b5328f7().__n9345b7615a64dd8b45320bf1());
                            row.ddd3ce9f59e0432cb4996ebaa6ac36f4().__nec360ace5824901bff240d2d(sourceRow.ddd3ce9f59e0432cb4996ebaa6ac36f4().__n9345b7615a64dd8b45320bf1());
                            row.__n2c46bd394e6ee0eeb9adbb44().__nec360ace5824901bff240d2d(sourceRow.__n2c46bd394e6ee0eeb9adbb44().__n9345b7615a64dd8b45320bf1());
                            row.c5099f8f1851471da692f85316185e4d().__nec360ace5824901bff240d2d(sourceRow.c5099f8f1851471da692f85316185e4d().__n9345b7615a64dd8b45320bf1());
                            row.d5b0f08c83ff4903b3ea532113d59a74().__nec360ace5824901bff240d2d(sourceRow.d5b0f08c83ff4903b3ea532113d59a74().__n9345b7615a64dd8b45320bf1());
                        } else {
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value1 = row.e4f5ea7fefeb4d4ba087a7a4f421d522();
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value2 = row.__n2edda0c1c6a7406ecd69c0d5();
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value3 = row.__nbd55dc35bf5dafe7106a0678();
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value4 = row.b8f7d7c043724a3287ecd93608a69b4f();
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value5 = row.a8536fe18f064a5280ca9f2bfa7c354a();
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value6 = row.cc2a14138b9c42b694f3be3a0dff4c29();
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value7 = row.__na14034d695f0bf2c0bd0b9db();
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value8 = row.c52efdb4972b4c6e94aed7218b5328f7();
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value9 = row.ddd3ce9f59e0432cb4996ebaa6ac36f4();
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value10 = row.__n2c46bd394e6ee0eeb9adbb44();
                            ef8bb6ec428c4628bba8c4e13018f4e5.dab7a810538147f5989cfaeb463f901a value11 = row.c5099f8f1851471da692f85316185e4d();
                            // shares is keyed by position in formats. index only stays in step
                            // because it is reset before the loop and incremented once per format
                            // at the end of the body, so any early continue would shift every
                            // later row's share.
                            int rowShare = shares[index];
                            row.d5b0f08c83ff4903b3ea532113d59a74().__nec360ace5824901bff240d2d(rowShare);
                            value11.__nec360ace5824901bff240d2d(rowShare);
                            value10.__nec360ace5824901bff240d2d(rowShare);
                            value9.__nec360ace5824901bff240d2d(rowShare);
                            value8.__nec360ace5824901bff240d2d(rowShare);
                            value7.__nec360ace5824901bff240d2d(rowShare);
                            value6.__nec360ace5824901bff240d2d(rowShare);
                            value5.__nec360ace5824901bff240d2d(rowShare);
                            value4.__nec360ace5824901bff240d2d(rowShare);
                            value3.__nec360ace5824901bff240d2d(rowShare);
                            value2.__nec360ace5824901bff240d2d(rowShare);
                            value1.__nec360ace5824901bff240d2d(rowShare);
                        }
                    }

                    ToolbarView rowView = new ToolbarView();
                    int entryIndex = this.GetItem().e93f126cdb544d4a848461c961542d14().IndexOf((AccountState)entry);
                    ((DocGenerator)(object)rowView).a71d0a6419fb49729e1f6879b6e81af8(new ArgumentList(new ArgumentValue[] { ItemNode.fbc4b9a99d23414aae4c4868fc22b4d5, new fab85fdb86c14c0ea0482e7fc0a6a06b.__nf8a39255babac8c18bce1687(entryIndex) }));
                    ((ICellInitializer)rowView).__n39716cd4e24f5766a7e98113((IActionHandler)this);
                    ((ICellInitializer)rowView).a037bb6cefa74829a8cb825aad1d8fdc();
                    this.ae47c16c7ef54d878d1bc86a51dd821a((ControlItem)rowView);
                    // Inserting at index keeps the 26-pixel style, added in InitializeComponent,
                    // last. With n formats, rows 0 to n-1 are 32 pixels high and hold the row
                    // views, and the last row holds valuesPanel.
                    this.layoutPanel.RowStyles.Insert(index, new RowStyle(SizeType.Absolute, 32.0f));
                    // valuesPanel is moved to the new last row on every pass, so it always sits
                    // below the rows added so far.
                    this.layoutPanel.SetRow(this.valuesPanel, this.layoutPanel.RowCount - 1);
                    this.layoutPanel.Controls.Add(rowView, 1, index);
                    index++;
                }

                // The caption in column 0 spans all rows, but only once at least one row was
                // added. Otherwise RowCount is still 1.
                if (index > 0) {
                    this.layoutPanel.SetRowSpan(this.captionLabel, this.layoutPanel.RowCount);
                }

                // The height follows the table's preferred size, so the panel grows with the
                // number of format rows.
                this.Height = this.layoutPanel.PreferredSize.Height;
            }

            base.RefreshLayout();
            // Totals are coloured only after the rows exist, so no colour is set before the first
            // build with an item.
            if (!b0df762bfff14553b99e088893905cbc) {
                this.HighlightTotals();
            }
        }

        /// <summary>
        /// Colours each period box from the item's total for that period.
        /// </summary>
        private void HighlightTotals() {
            __na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a totals = ((AccountState)this.GetItem()).fb786cc79c5b41d99b5b7be8e812482a(new ArgumentList((BindingMode)ItemNode.a1a8e7f0a8f84c9488037dc67a116a92)) as __na051139ab9bbfca6a23e05d2.__nd4428789839621a05b20952a;
            foreach (KeyValuePair<PlanRow, NavigationTextBox> pair in this.editorsByRow) {
                decimal total = Convert.ToDecimal(((AccountState)totals).__n5d36497e8d5e38b1ac750b7a((BindingMode)pair.Key));
                // The check is exact on a decimal, so a column totalling 99.99 is red. A null
                // total converts to 0 and is red too.
                if (total != 100) {
                    pair.Value.BackColor = System.Drawing.Color.LightPink;
                } else {
                    pair.Value.BackColor = System.Drawing.Color.LightGreen;
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 0 (120 pixels) holds the caption. Column 1 holds the row views and valuesPanel.
        /// valuesPanel has a 230-pixel title column and twelve equal columns, with box N in column
        /// N.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BudgetGrid));
            this.layoutPanel = new TableLayoutPanel();
            this.valuesPanel = new TableLayoutPanel();
            this.captionLabel = new CaptionLabel();
            this.imageList = new ImageList(this.components);
            ((ISupportInitialize)errorProvider).BeginInit();
            this.valuesPanel.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            base.SuspendLayout();
            this.layoutPanel.ColumnCount = 2;
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120.0f));
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.layoutPanel.Controls.Add(this.captionLabel, 0, 0);
            this.layoutPanel.Dock = DockStyle.Fill;
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.AutoSize = true;
            this.layoutPanel.Name = StringTable.ars(677);
            this.layoutPanel.RowCount = 1;
            this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26.0f));
            this.captionLabel.Dock = DockStyle.Fill;
            this.captionLabel.Name = StringTable.ars(678);
            this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutPanel.Controls.Add(this.captionLabel, 0, 0);
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.ars(634));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, StringTable.ars(679));
            this.imageList.Images.SetKeyName(1, StringTable.ars(680));
            this.valuesPanel.ColumnCount = 13;
            this.valuesPanel.ColumnStyles.Clear();
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.Margin = new Padding(0);
            this.valuesPanel.Dock = DockStyle.Fill;
            this.valuesPanel.Name = StringTable.ars(681);
            this.valuesPanel.RowCount = 1;
            this.valuesPanel.RowStyles.Clear();
            this.valuesPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26.0f));
            Label titleLabel = new Label();
            titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            titleLabel.Text = StringTable.ars(682);
            titleLabel.Font = new System.Drawing.Font(StringTable.ars(205), 10.0f, System.Drawing.FontStyle.Bold);
            titleLabel.Dock = DockStyle.Fill;
            this.valuesPanel.Controls.Add(titleLabel, 0, 0);
            (this.valueBox1 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox1.Margin = new Padding(3);
            this.valueBox1.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox1, 1, 0);
            (this.valueBox2 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox2.Margin = new Padding(3);
            this.valueBox2.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox2, 2, 0);
            (this.valueBox3 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox3.Margin = new Padding(3);
            this.valueBox3.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox3, 3, 0);
            (this.valueBox4 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox4.Margin = new Padding(3);
            this.valueBox4.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox4, 4, 0);
            (this.valueBox5 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox5.Margin = new Padding(3);
            this.valueBox5.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox5, 5, 0);
            (this.valueBox6 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox6.Margin = new Padding(3);
            this.valueBox6.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox6, 6, 0);
            (this.valueBox7 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox7.Margin = new Padding(3);
            this.valueBox7.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox7, 7, 0);
            (this.valueBox8 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox8.Margin = new Padding(3);
            this.valueBox8.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox8, 8, 0);
            (this.valueBox9 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox9.Margin = new Padding(3);
            this.valueBox9.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox9, 9, 0);
            (this.valueBox10 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox10.Margin = new Padding(3);
            this.valueBox10.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox10, 10, 0);
            (this.valueBox11 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox11.Margin = new Padding(3);
            this.valueBox11.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox11, 11, 0);
            (this.valueBox12 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox12.Margin = new Padding(3);
            this.valueBox12.f88e97023ee2465c8216184f9c320a5d(true);
            this.valuesPanel.Controls.Add(this.valueBox12, 12, 0);
            this.layoutPanel.Controls.Add(this.valuesPanel, 1, 0);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Dock = DockStyle.Fill;
            base.Controls.Add(this.layoutPanel);
            this.e42cdf5d8d2c42c7aefe2fc8abfce13b(0);
            this.d840024598ed475ebf2338ecf31e2590(0);
            this.Margin = new Padding(0, 1, 0, 1);
            this.Name = StringTable.ars(683);
            ((ISupportInitialize)errorProvider).EndInit();
            this.valuesPanel.ResumeLayout(false);
            this.valuesPanel.PerformLayout();
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the format that the entry and fallback predicates compare against, with one
        /// matcher per format row.
        /// </summary>
        private sealed class RowMatcher {
            public ValueFormat Format;

            public RowMatcher() {
            }

            public bool MatchesEntry(AccountState entry) {
                return ((object)((DisplayFormat)(object)entry).__nc1971d91b2722cbba8bbca10()).Equals(this.Format);
            }

            public bool MatchesFallback(AccountState entry) {
                return ((object)((__n5883d5cd93ca07b6f5f78e78.__nb001c0f7e674ee4adcce821a)(object)entry).b53f20d860964997a1cbee6b27fa6e76()).Equals(this.Format);
            }
        }
    }
}
