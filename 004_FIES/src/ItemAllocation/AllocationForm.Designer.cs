#region

using App.CheckBoxes;
using Combos;
using App.Compat;
using App.GridBinding;
using App.ListBinding;
using DatePickers;
using Editors.Lookup;
using LayoutNamespace;
using Protect_System;
using SizeNamespace;

#endregion

namespace ItemAllocation
{
  partial class AllocationForm
  {
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent ()
    {
      this.components = new System.ComponentModel.Container();
      this.settingsTabPage = new System.Windows.Forms.TabPage();
      this.mustHaveCashAccountCheckBox = new BoundCheckBox();
      this.noForeignCurrencyCheckBox = new BoundCheckBox();
      this.sortOrderTextBox = new ValueTextBox();
      this.sortOrderLabel = new System.Windows.Forms.Label();
      this.settingsAddLinkLabel = new System.Windows.Forms.LinkLabel();
      this.settingsRemoveLinkLabel = new System.Windows.Forms.LinkLabel();
      this.settingsListView = new ItemListView();
      this.settingsListLabel = new System.Windows.Forms.Label();
      this.parentLabel = new System.Windows.Forms.Label();
      this.parentLookupBox = new LookupBox();
      this.isActiveCheckBox = new BoundCheckBox();
      this.generalTabPage = new System.Windows.Forms.TabPage();
      this.arabicFolderLookupBox = new LookupBox();
      this.arabicFolderLabel = new System.Windows.Forms.Label();
      this.upperUnitTextBox = new ValueTextBox();
      this.latinFolderTextBox = new ValueTextBox();
      this.nameTextBox = new ValueTextBox();
      this.shortNameTextBox = new ValueTextBox();
      this.arabicBankNameTextBox = new ValueTextBox();
      this.fullNameTextBox = new ValueTextBox();
      this.arabicFullNameTextBox = new ValueTextBox();
      this.arabicShortNameTextBox = new ValueTextBox();
      this.arabicAddressTextBox = new ValueTextBox();
      this.dashTextBox = new ValueTextBox();
      this.addressTextBox = new ValueTextBox();
      this.bankAccountNameTextBox = new ValueTextBox();
      this.locationTextBox = new ValueTextBox();
      this.ibanTextBox = new ValueTextBox();
      this.femaleWordTextBox = new ValueTextBox();
      this.maleWordTextBox = new ValueTextBox();
      this.executedByTextBox = new ValueTextBox();
      this.approvedByTextBox = new ValueTextBox();
      this.positionTitleTextBox = new ValueTextBox();
      this.upperUnitLabel = new System.Windows.Forms.Label();
      this.latinFolderLabel = new System.Windows.Forms.Label();
      this.folderLabel = new System.Windows.Forms.Label();
      this.folderLookupBox = new LookupBox();
      this.nameLabel = new System.Windows.Forms.Label();
      this.swiftDatePicker = new DateTextPicker();
      this.swiftDateLabel = new System.Windows.Forms.Label();
      this.shortNameLabel = new System.Windows.Forms.Label();
      this.wadDatePicker = new DateTextPicker();
      this.wadDateLabel = new System.Windows.Forms.Label();
      this.fullNameLabel = new System.Windows.Forms.Label();
      this.arabicBankNameLabel = new System.Windows.Forms.Label();
      this.arabicFullNameLabel = new System.Windows.Forms.Label();
      this.taxDatePicker = new DateTextPicker();
      this.taxDateLabel = new System.Windows.Forms.Label();
      this.arabicShortNameLabel = new System.Windows.Forms.Label();
      this.startDatePicker = new DateTextPicker();
      this.startDateLabel = new System.Windows.Forms.Label();
      this.dashLabel = new System.Windows.Forms.Label();
      this.arabicAddressLabel = new System.Windows.Forms.Label();
      this.bankAccountNameLabel = new System.Windows.Forms.Label();
      this.addressLabel = new System.Windows.Forms.Label();
      this.ibanLabel = new System.Windows.Forms.Label();
      this.locationLabel = new System.Windows.Forms.Label();
      this.orgNumberLabel = new System.Windows.Forms.Label();
      this.orgNumberLookupBox = new LookupBox();
      this.femaleWordLabel = new System.Windows.Forms.Label();
      this.licenseNumberLabel = new System.Windows.Forms.Label();
      this.licenseNumberLookupBox = new LookupBox();
      this.maleWordLabel = new System.Windows.Forms.Label();
      this.categoryLabel = new System.Windows.Forms.Label();
      this.categoryComboBox = new ChoiceComboBox();
      this.executedByLabel = new System.Windows.Forms.Label();
      this.positionTitleLabel = new System.Windows.Forms.Label();
      this.approvedByLabel = new System.Windows.Forms.Label();
      this.mainTabControl = new System.Windows.Forms.TabControl();
      this.accountsTabPage = new System.Windows.Forms.TabPage();
      this.signatoryAddLinkLabel = new System.Windows.Forms.LinkLabel();
      this.signatoryRemoveLinkLabel = new System.Windows.Forms.LinkLabel();
      this.signatoriesListView = new ItemListView();
      this.signatoriesLabel = new System.Windows.Forms.Label();
      this.descriptionAddLinkLabel = new System.Windows.Forms.LinkLabel();
      this.descriptionRemoveLinkLabel = new System.Windows.Forms.LinkLabel();
      this.descriptionsListView = new ItemListView();
      this.descriptionsLabel = new System.Windows.Forms.Label();
      this.allocationTabPage = new System.Windows.Forms.TabPage();
      this.distributeButton = new System.Windows.Forms.Button();
      this.allocationGrid = new LegacyShim();
      this.applyToRowButton = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
      this.settingsTabPage.SuspendLayout();
      this.generalTabPage.SuspendLayout();
      this.mainTabControl.SuspendLayout();
      this.accountsTabPage.SuspendLayout();
      this.allocationTabPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (this.allocationGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // settingsTabPage
      // 
      this.settingsTabPage.Controls.Add(this.mustHaveCashAccountCheckBox);
      this.settingsTabPage.Controls.Add(this.noForeignCurrencyCheckBox);
      this.settingsTabPage.Controls.Add(this.sortOrderTextBox);
      this.settingsTabPage.Controls.Add(this.sortOrderLabel);
      this.settingsTabPage.Controls.Add(this.settingsAddLinkLabel);
      this.settingsTabPage.Controls.Add(this.settingsRemoveLinkLabel);
      this.settingsTabPage.Controls.Add(this.settingsListView);
      this.settingsTabPage.Controls.Add(this.settingsListLabel);
      this.settingsTabPage.Controls.Add(this.parentLabel);
      this.settingsTabPage.Controls.Add(this.parentLookupBox);
      this.settingsTabPage.Controls.Add(this.isActiveCheckBox);
      this.settingsTabPage.Location = new System.Drawing.Point(4, 22);
      this.settingsTabPage.Name = StringTable.Get(290);
      this.settingsTabPage.Padding = new System.Windows.Forms.Padding(3);
      this.settingsTabPage.Size = new System.Drawing.Size(782, 527);
      this.settingsTabPage.TabIndex = 1;
      this.settingsTabPage.Text = StringTable.Get(423);
      this.settingsTabPage.UseVisualStyleBackColor = true;
      // 
      // mustHaveCashAccountCheckBox
      // 
      this.mustHaveCashAccountCheckBox.AutoSize = true;
      this.mustHaveCashAccountCheckBox.Location = new System.Drawing.Point(6, 51);
      this.mustHaveCashAccountCheckBox.Name = StringTable.Get(424);
      this.mustHaveCashAccountCheckBox.Size = new System.Drawing.Size(220, 17);
      this.mustHaveCashAccountCheckBox.TabIndex = 71;
      this.mustHaveCashAccountCheckBox.Text = StringTable.Get(425);
      this.mustHaveCashAccountCheckBox.UseVisualStyleBackColor = true;
      // 
      // noForeignCurrencyCheckBox
      // 
      this.noForeignCurrencyCheckBox.AutoSize = true;
      this.noForeignCurrencyCheckBox.Location = new System.Drawing.Point(6, 31);
      this.noForeignCurrencyCheckBox.Name = StringTable.Get(426);
      this.noForeignCurrencyCheckBox.Size = new System.Drawing.Size(116, 17);
      this.noForeignCurrencyCheckBox.TabIndex = 70;
      this.noForeignCurrencyCheckBox.Text = StringTable.Get(427);
      this.noForeignCurrencyCheckBox.UseVisualStyleBackColor = true;
      // 
      // sortOrderTextBox
      // 
      this.sortOrderTextBox.Location = new System.Drawing.Point(638, 34);
      this.sortOrderTextBox.Name = StringTable.Get(428);
      this.sortOrderTextBox.Size = new System.Drawing.Size(128, 20);
      this.sortOrderTextBox.TabIndex = 64;
      // 
      // sortOrderLabel
      // 
      this.sortOrderLabel.AutoSize = true;
      this.sortOrderLabel.Location = new System.Drawing.Point(575, 37);
      this.sortOrderLabel.Name = StringTable.Get(215);
      this.sortOrderLabel.Size = new System.Drawing.Size(64, 13);
      this.sortOrderLabel.TabIndex = 65;
      this.sortOrderLabel.Text = StringTable.Get(429);
      // 
      // settingsAddLinkLabel
      // 
      this.settingsAddLinkLabel.AutoSize = true;
      this.settingsAddLinkLabel.Location = new System.Drawing.Point(662, 76);
      this.settingsAddLinkLabel.Name = StringTable.Get(430);
      this.settingsAddLinkLabel.Size = new System.Drawing.Size(57, 13);
      this.settingsAddLinkLabel.TabIndex = 60;
      this.settingsAddLinkLabel.TabStop = true;
      this.settingsAddLinkLabel.Text = StringTable.Get(270);
      // 
      // settingsRemoveLinkLabel
      // 
      this.settingsRemoveLinkLabel.AutoSize = true;
      this.settingsRemoveLinkLabel.Location = new System.Drawing.Point(718, 76);
      this.settingsRemoveLinkLabel.Name = StringTable.Get(431);
      this.settingsRemoveLinkLabel.Size = new System.Drawing.Size(50, 13);
      this.settingsRemoveLinkLabel.TabIndex = 61;
      this.settingsRemoveLinkLabel.TabStop = true;
      this.settingsRemoveLinkLabel.Text = StringTable.Get(272);
      // 
      // settingsListView
      // 
      this.settingsListView.SetAutoSizeColumns(true);
      this.settingsListView.SetReadOnly(false);
      this.settingsListView.FullRowSelect = true;
      this.settingsListView.GridLines = true;
      this.settingsListView.HideSelection = false;
      this.settingsListView.SetSettingsKey(StringTable.Get(267));
      this.settingsListView.Location = new System.Drawing.Point(6, 94);
      this.settingsListView.Name = StringTable.Get(432);
      this.settingsListView.SetDataSource(null);
      this.settingsListView.Size = new System.Drawing.Size(762, 103);
      ((IListBinding) this.settingsListView).SetDisplayMember(null);
      this.settingsListView.TabIndex = 57;
      this.settingsListView.UseCompatibleStateImageBehavior = false;
      this.settingsListView.View = System.Windows.Forms.View.Details;
      // 
      // settingsListLabel
      // 
      this.settingsListLabel.AutoSize = true;
      this.settingsListLabel.Location = new System.Drawing.Point(6, 78);
      this.settingsListLabel.Name = StringTable.Get(211);
      this.settingsListLabel.Size = new System.Drawing.Size(65, 13);
      this.settingsListLabel.TabIndex = 56;
      this.settingsListLabel.Text = StringTable.Get(433);
      // 
      // parentLabel
      // 
      this.parentLabel.AutoSize = true;
      this.parentLabel.Location = new System.Drawing.Point(236, 11);
      this.parentLabel.Name = StringTable.Get(237);
      this.parentLabel.Size = new System.Drawing.Size(38, 13);
      this.parentLabel.TabIndex = 52;
      this.parentLabel.Text = StringTable.Get(210);
      // 
      // parentLookupBox
      // 
      this.parentLookupBox.AllowDrop = true;
      this.parentLookupBox.SetLookupMember(StringTable.Get(102));
      this.parentLookupBox.Font = new System.Drawing.Font(StringTable.Get(205), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
      this.parentLookupBox.Location = new System.Drawing.Point(280, 8);
      this.parentLookupBox.Name = StringTable.Get(206);
      this.parentLookupBox.Size = new System.Drawing.Size(486, 20);
      this.parentLookupBox.TabIndex = 53;
      // 
      // isActiveCheckBox
      // 
      this.isActiveCheckBox.AutoSize = true;
      this.isActiveCheckBox.Location = new System.Drawing.Point(6, 11);
      this.isActiveCheckBox.Name = StringTable.Get(434);
      this.isActiveCheckBox.Size = new System.Drawing.Size(94, 17);
      this.isActiveCheckBox.TabIndex = 41;
      this.isActiveCheckBox.Text = StringTable.Get(435);
      this.isActiveCheckBox.UseVisualStyleBackColor = true;
      // 
      // generalTabPage
      // 
      this.generalTabPage.Controls.Add(this.arabicFolderLookupBox);
      this.generalTabPage.Controls.Add(this.arabicFolderLabel);
      this.generalTabPage.Controls.Add(this.upperUnitTextBox);
      this.generalTabPage.Controls.Add(this.latinFolderTextBox);
      this.generalTabPage.Controls.Add(this.nameTextBox);
      this.generalTabPage.Controls.Add(this.shortNameTextBox);
      this.generalTabPage.Controls.Add(this.arabicBankNameTextBox);
      this.generalTabPage.Controls.Add(this.fullNameTextBox);
      this.generalTabPage.Controls.Add(this.arabicFullNameTextBox);
      this.generalTabPage.Controls.Add(this.arabicShortNameTextBox);
      this.generalTabPage.Controls.Add(this.arabicAddressTextBox);
      this.generalTabPage.Controls.Add(this.dashTextBox);
      this.generalTabPage.Controls.Add(this.addressTextBox);
      this.generalTabPage.Controls.Add(this.bankAccountNameTextBox);
      this.generalTabPage.Controls.Add(this.locationTextBox);
      this.generalTabPage.Controls.Add(this.ibanTextBox);
      this.generalTabPage.Controls.Add(this.femaleWordTextBox);
      this.generalTabPage.Controls.Add(this.maleWordTextBox);
      this.generalTabPage.Controls.Add(this.executedByTextBox);
      this.generalTabPage.Controls.Add(this.approvedByTextBox);
      this.generalTabPage.Controls.Add(this.positionTitleTextBox);
      this.generalTabPage.Controls.Add(this.upperUnitLabel);
      this.generalTabPage.Controls.Add(this.latinFolderLabel);
      this.generalTabPage.Controls.Add(this.folderLabel);
      this.generalTabPage.Controls.Add(this.folderLookupBox);
      this.generalTabPage.Controls.Add(this.nameLabel);
      this.generalTabPage.Controls.Add(this.swiftDatePicker);
      this.generalTabPage.Controls.Add(this.swiftDateLabel);
      this.generalTabPage.Controls.Add(this.shortNameLabel);
      this.generalTabPage.Controls.Add(this.wadDatePicker);
      this.generalTabPage.Controls.Add(this.wadDateLabel);
      this.generalTabPage.Controls.Add(this.fullNameLabel);
      this.generalTabPage.Controls.Add(this.arabicBankNameLabel);
      this.generalTabPage.Controls.Add(this.arabicFullNameLabel);
      this.generalTabPage.Controls.Add(this.taxDatePicker);
      this.generalTabPage.Controls.Add(this.taxDateLabel);
      this.generalTabPage.Controls.Add(this.arabicShortNameLabel);
      this.generalTabPage.Controls.Add(this.startDatePicker);
      this.generalTabPage.Controls.Add(this.startDateLabel);
      this.generalTabPage.Controls.Add(this.dashLabel);
      this.generalTabPage.Controls.Add(this.arabicAddressLabel);
      this.generalTabPage.Controls.Add(this.bankAccountNameLabel);
      this.generalTabPage.Controls.Add(this.addressLabel);
      this.generalTabPage.Controls.Add(this.ibanLabel);
      this.generalTabPage.Controls.Add(this.locationLabel);
      this.generalTabPage.Controls.Add(this.orgNumberLabel);
      this.generalTabPage.Controls.Add(this.orgNumberLookupBox);
      this.generalTabPage.Controls.Add(this.femaleWordLabel);
      this.generalTabPage.Controls.Add(this.licenseNumberLabel);
      this.generalTabPage.Controls.Add(this.licenseNumberLookupBox);
      this.generalTabPage.Controls.Add(this.maleWordLabel);
      this.generalTabPage.Controls.Add(this.categoryLabel);
      this.generalTabPage.Controls.Add(this.categoryComboBox);
      this.generalTabPage.Controls.Add(this.executedByLabel);
      this.generalTabPage.Controls.Add(this.positionTitleLabel);
      this.generalTabPage.Controls.Add(this.approvedByLabel);
      this.generalTabPage.Location = new System.Drawing.Point(4, 22);
      this.generalTabPage.Name = StringTable.Get(288);
      this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
      this.generalTabPage.Size = new System.Drawing.Size(782, 527);
      this.generalTabPage.TabIndex = 0;
      this.generalTabPage.Text = StringTable.Get(436);
      this.generalTabPage.UseVisualStyleBackColor = true;
      // 
      // arabicFolderLookupBox
      // 
      this.arabicFolderLookupBox.AllowDrop = true;
      this.arabicFolderLookupBox.SetLookupMember(StringTable.Get(102));
      this.arabicFolderLookupBox.Font = new System.Drawing.Font(StringTable.Get(205), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
      this.arabicFolderLookupBox.Location = new System.Drawing.Point(419, 41);
      this.arabicFolderLookupBox.Name = StringTable.Get(437);
      this.arabicFolderLookupBox.Size = new System.Drawing.Size(341, 20);
      this.arabicFolderLookupBox.TabIndex = 3;
      // 
      // arabicFolderLabel
      // 
      this.arabicFolderLabel.AutoSize = true;
      this.arabicFolderLabel.Location = new System.Drawing.Point(280, 41);
      this.arabicFolderLabel.Name = StringTable.Get(438);
      this.arabicFolderLabel.Size = new System.Drawing.Size(49, 13);
      this.arabicFolderLabel.TabIndex = 55;
      this.arabicFolderLabel.Text = StringTable.Get(439);
      // 
      // upperUnitTextBox
      // 
      this.upperUnitTextBox.SetReadOnly(true);
      this.upperUnitTextBox.Location = new System.Drawing.Point(137, 38);
      this.upperUnitTextBox.Name = StringTable.Get(440);
      this.upperUnitTextBox.Size = new System.Drawing.Size(128, 20);
      this.upperUnitTextBox.TabIndex = 2;
      // 
      // latinFolderTextBox
      // 
      this.latinFolderTextBox.Location = new System.Drawing.Point(260, 279);
      this.latinFolderTextBox.Name = StringTable.Get(441);
      this.latinFolderTextBox.Size = new System.Drawing.Size(153, 20);
      this.latinFolderTextBox.TabIndex = 16;
      // 
      // nameTextBox
      // 
      this.nameTextBox.Location = new System.Drawing.Point(137, 9);
      this.nameTextBox.Name = StringTable.Get(442);
      this.nameTextBox.Size = new System.Drawing.Size(128, 20);
      this.nameTextBox.TabIndex = 0;
      // 
      // shortNameTextBox
      // 
      this.shortNameTextBox.Location = new System.Drawing.Point(137, 64);
      this.shortNameTextBox.Name = StringTable.Get(443);
      this.shortNameTextBox.Size = new System.Drawing.Size(623, 20);
      this.shortNameTextBox.TabIndex = 4;
      // 
      // arabicBankNameTextBox
      // 
      this.arabicBankNameTextBox.Location = new System.Drawing.Point(231, 420);
      this.arabicBankNameTextBox.Name = StringTable.Get(444);
      this.arabicBankNameTextBox.Size = new System.Drawing.Size(179, 20);
      this.arabicBankNameTextBox.TabIndex = 25;
      // 
      // fullNameTextBox
      // 
      this.fullNameTextBox.Location = new System.Drawing.Point(137, 89);
      this.fullNameTextBox.Name = StringTable.Get(445);
      this.fullNameTextBox.Size = new System.Drawing.Size(623, 20);
      this.fullNameTextBox.TabIndex = 5;
      // 
      // arabicFullNameTextBox
      // 
      this.arabicFullNameTextBox.Location = new System.Drawing.Point(59, 115);
      this.arabicFullNameTextBox.Name = StringTable.Get(446);
      this.arabicFullNameTextBox.Size = new System.Drawing.Size(180, 20);
      this.arabicFullNameTextBox.TabIndex = 6;
      // 
      // arabicShortNameTextBox
      // 
      this.arabicShortNameTextBox.Location = new System.Drawing.Point(303, 113);
      this.arabicShortNameTextBox.Name = StringTable.Get(447);
      this.arabicShortNameTextBox.Size = new System.Drawing.Size(174, 20);
      this.arabicShortNameTextBox.TabIndex = 9;
      // 
      // arabicAddressTextBox
      // 
      this.arabicAddressTextBox.Location = new System.Drawing.Point(151, 305);
      this.arabicAddressTextBox.Name = StringTable.Get(448);
      this.arabicAddressTextBox.Size = new System.Drawing.Size(609, 20);
      this.arabicAddressTextBox.TabIndex = 20;
      // 
      // dashTextBox
      // 
      this.dashTextBox.Location = new System.Drawing.Point(545, 113);
      this.dashTextBox.Name = StringTable.Get(449);
      this.dashTextBox.Size = new System.Drawing.Size(215, 20);
      this.dashTextBox.TabIndex = 10;
      // 
      // addressTextBox
      // 
      this.addressTextBox.Location = new System.Drawing.Point(151, 331);
      this.addressTextBox.Name = StringTable.Get(450);
      this.addressTextBox.Size = new System.Drawing.Size(262, 20);
      this.addressTextBox.TabIndex = 21;
      // 
      // bankAccountNameTextBox
      // 
      this.bankAccountNameTextBox.Location = new System.Drawing.Point(59, 167);
      this.bankAccountNameTextBox.Name = StringTable.Get(451);
      this.bankAccountNameTextBox.Size = new System.Drawing.Size(108, 20);
      this.bankAccountNameTextBox.TabIndex = 8;
      // 
      // locationTextBox
      // 
      this.locationTextBox.Location = new System.Drawing.Point(495, 249);
      this.locationTextBox.Name = StringTable.Get(452);
      this.locationTextBox.Size = new System.Drawing.Size(265, 20);
      this.locationTextBox.TabIndex = 19;
      // 
      // ibanTextBox
      // 
      this.ibanTextBox.Location = new System.Drawing.Point(303, 167);
      this.ibanTextBox.Name = StringTable.Get(453);
      this.ibanTextBox.Size = new System.Drawing.Size(457, 20);
      this.ibanTextBox.TabIndex = 12;
      // 
      // femaleWordTextBox
      // 
      this.femaleWordTextBox.Location = new System.Drawing.Point(495, 224);
      this.femaleWordTextBox.Name = StringTable.Get(454);
      this.femaleWordTextBox.Size = new System.Drawing.Size(265, 20);
      this.femaleWordTextBox.TabIndex = 18;
      // 
      // maleWordTextBox
      // 
      this.maleWordTextBox.Location = new System.Drawing.Point(495, 199);
      this.maleWordTextBox.Name = StringTable.Get(455);
      this.maleWordTextBox.Size = new System.Drawing.Size(265, 20);
      this.maleWordTextBox.TabIndex = 17;
      // 
      // executedByTextBox
      // 
      this.executedByTextBox.Location = new System.Drawing.Point(151, 253);
      this.executedByTextBox.Name = StringTable.Get(456);
      this.executedByTextBox.Size = new System.Drawing.Size(262, 20);
      this.executedByTextBox.TabIndex = 15;
      // 
      // approvedByTextBox
      // 
      this.approvedByTextBox.Location = new System.Drawing.Point(151, 228);
      this.approvedByTextBox.Name = StringTable.Get(457);
      this.approvedByTextBox.Size = new System.Drawing.Size(262, 20);
      this.approvedByTextBox.TabIndex = 14;
      // 
      // positionTitleTextBox
      // 
      this.positionTitleTextBox.Location = new System.Drawing.Point(151, 203);
      this.positionTitleTextBox.Name = StringTable.Get(458);
      this.positionTitleTextBox.Size = new System.Drawing.Size(262, 20);
      this.positionTitleTextBox.TabIndex = 13;
      // 
      // upperUnitLabel
      // 
      this.upperUnitLabel.AutoSize = true;
      this.upperUnitLabel.Location = new System.Drawing.Point(6, 38);
      this.upperUnitLabel.Name = StringTable.Get(398);
      this.upperUnitLabel.Size = new System.Drawing.Size(49, 13);
      this.upperUnitLabel.TabIndex = 53;
      this.upperUnitLabel.Text = StringTable.Get(459);
      // 
      // latinFolderLabel
      // 
      this.latinFolderLabel.AutoSize = true;
      this.latinFolderLabel.Location = new System.Drawing.Point(6, 282);
      this.latinFolderLabel.Name = StringTable.Get(460);
      this.latinFolderLabel.Size = new System.Drawing.Size(256, 13);
      this.latinFolderLabel.TabIndex = 51;
      this.latinFolderLabel.Text = StringTable.Get(461);
      // 
      // folderLabel
      // 
      this.folderLabel.AutoSize = true;
      this.folderLabel.Location = new System.Drawing.Point(426, 334);
      this.folderLabel.Name = StringTable.Get(230);
      this.folderLabel.Size = new System.Drawing.Size(54, 13);
      this.folderLabel.TabIndex = 50;
      this.folderLabel.Text = StringTable.Get(462);
      // 
      // folderLookupBox
      // 
      this.folderLookupBox.AllowDrop = true;
      this.folderLookupBox.SetLookupMember(StringTable.Get(102));
      this.folderLookupBox.Font = new System.Drawing.Font(StringTable.Get(205), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
      this.folderLookupBox.Location = new System.Drawing.Point(495, 331);
      this.folderLookupBox.Name = StringTable.Get(463);
      this.folderLookupBox.Size = new System.Drawing.Size(265, 20);
      this.folderLookupBox.TabIndex = 22;
      // 
      // nameLabel
      // 
      this.nameLabel.AutoSize = true;
      this.nameLabel.Location = new System.Drawing.Point(6, 12);
      this.nameLabel.Name = StringTable.Get(464);
      this.nameLabel.Size = new System.Drawing.Size(47, 13);
      this.nameLabel.TabIndex = 0;
      this.nameLabel.Text = StringTable.Get(465);
      // 
      // swiftDatePicker
      // 
      this.swiftDatePicker.ShowCalendarButton = false;
      this.swiftDatePicker.SetModel(null);
      this.swiftDatePicker.SetIsEditing(false);
      this.swiftDatePicker.UseShortDate = true;
      this.swiftDatePicker.Location = new System.Drawing.Point(231, 470);
      this.swiftDatePicker.Name = StringTable.Get(466);
      this.swiftDatePicker.SetPresenter(null);
      this.swiftDatePicker.Size = new System.Drawing.Size(179, 20);
      this.swiftDatePicker.TabIndex = 27;
      // 
      // swiftDateLabel
      // 
      this.swiftDateLabel.AutoSize = true;
      this.swiftDateLabel.Location = new System.Drawing.Point(3, 470);
      this.swiftDateLabel.Name = StringTable.Get(467);
      this.swiftDateLabel.Size = new System.Drawing.Size(184, 13);
      this.swiftDateLabel.TabIndex = 46;
      this.swiftDateLabel.Text = StringTable.Get(468);
      // 
      // shortNameLabel
      // 
      this.shortNameLabel.AutoSize = true;
      this.shortNameLabel.Location = new System.Drawing.Point(6, 66);
      this.shortNameLabel.Name = StringTable.Get(469);
      this.shortNameLabel.Size = new System.Drawing.Size(125, 13);
      this.shortNameLabel.TabIndex = 2;
      this.shortNameLabel.Text = StringTable.Get(470);
      // 
      // wadDatePicker
      // 
      this.wadDatePicker.ShowCalendarButton = false;
      this.wadDatePicker.SetModel(null);
      this.wadDatePicker.SetIsEditing(false);
      this.wadDatePicker.UseShortDate = true;
      this.wadDatePicker.Location = new System.Drawing.Point(231, 445);
      this.wadDatePicker.Name = StringTable.Get(471);
      this.wadDatePicker.SetPresenter(null);
      this.wadDatePicker.Size = new System.Drawing.Size(179, 20);
      this.wadDatePicker.TabIndex = 26;
      // 
      // wadDateLabel
      // 
      this.wadDateLabel.AutoSize = true;
      this.wadDateLabel.Location = new System.Drawing.Point(3, 445);
      this.wadDateLabel.Name = StringTable.Get(472);
      this.wadDateLabel.Size = new System.Drawing.Size(106, 13);
      this.wadDateLabel.TabIndex = 44;
      this.wadDateLabel.Text = StringTable.Get(473);
      // 
      // fullNameLabel
      // 
      this.fullNameLabel.AutoSize = true;
      this.fullNameLabel.Location = new System.Drawing.Point(6, 91);
      this.fullNameLabel.Name = StringTable.Get(474);
      this.fullNameLabel.Size = new System.Drawing.Size(130, 13);
      this.fullNameLabel.TabIndex = 4;
      this.fullNameLabel.Text = StringTable.Get(475);
      // 
      // arabicBankNameLabel
      // 
      this.arabicBankNameLabel.AutoSize = true;
      this.arabicBankNameLabel.Location = new System.Drawing.Point(3, 420);
      this.arabicBankNameLabel.Name = StringTable.Get(476);
      this.arabicBankNameLabel.Size = new System.Drawing.Size(216, 13);
      this.arabicBankNameLabel.TabIndex = 42;
      this.arabicBankNameLabel.Text = StringTable.Get(477);
      // 
      // arabicFullNameLabel
      // 
      this.arabicFullNameLabel.AutoSize = true;
      this.arabicFullNameLabel.Location = new System.Drawing.Point(6, 116);
      this.arabicFullNameLabel.Name = StringTable.Get(478);
      this.arabicFullNameLabel.Size = new System.Drawing.Size(34, 13);
      this.arabicFullNameLabel.TabIndex = 6;
      this.arabicFullNameLabel.Text = StringTable.Get(479);
      // 
      // taxDatePicker
      // 
      this.taxDatePicker.ShowCalendarButton = false;
      this.taxDatePicker.SetModel(null);
      this.taxDatePicker.SetIsEditing(false);
      this.taxDatePicker.UseShortDate = true;
      this.taxDatePicker.Location = new System.Drawing.Point(231, 395);
      this.taxDatePicker.Name = StringTable.Get(480);
      this.taxDatePicker.SetPresenter(null);
      this.taxDatePicker.Size = new System.Drawing.Size(179, 20);
      this.taxDatePicker.TabIndex = 24;
      // 
      // taxDateLabel
      // 
      this.taxDateLabel.AutoSize = true;
      this.taxDateLabel.Location = new System.Drawing.Point(3, 395);
      this.taxDateLabel.Name = StringTable.Get(481);
      this.taxDateLabel.Size = new System.Drawing.Size(179, 13);
      this.taxDateLabel.TabIndex = 40;
      this.taxDateLabel.Text = StringTable.Get(482);
      // 
      // arabicShortNameLabel
      // 
      this.arabicShortNameLabel.AutoSize = true;
      this.arabicShortNameLabel.Location = new System.Drawing.Point(250, 116);
      this.arabicShortNameLabel.Name = StringTable.Get(483);
      this.arabicShortNameLabel.Size = new System.Drawing.Size(39, 13);
      this.arabicShortNameLabel.TabIndex = 8;
      this.arabicShortNameLabel.Text = StringTable.Get(484);
      // 
      // startDatePicker
      // 
      this.startDatePicker.ShowCalendarButton = false;
      this.startDatePicker.SetModel(null);
      this.startDatePicker.SetIsEditing(false);
      this.startDatePicker.UseShortDate = true;
      this.startDatePicker.Location = new System.Drawing.Point(231, 370);
      this.startDatePicker.Name = StringTable.Get(485);
      this.startDatePicker.SetPresenter(null);
      this.startDatePicker.Size = new System.Drawing.Size(179, 20);
      this.startDatePicker.TabIndex = 23;
      // 
      // startDateLabel
      // 
      this.startDateLabel.AutoSize = true;
      this.startDateLabel.Location = new System.Drawing.Point(3, 370);
      this.startDateLabel.Name = StringTable.Get(486);
      this.startDateLabel.Size = new System.Drawing.Size(161, 13);
      this.startDateLabel.TabIndex = 38;
      this.startDateLabel.Text = StringTable.Get(487);
      // 
      // dashLabel
      // 
      this.dashLabel.AutoSize = true;
      this.dashLabel.Location = new System.Drawing.Point(492, 116);
      this.dashLabel.Name = StringTable.Get(488);
      this.dashLabel.Size = new System.Drawing.Size(33, 13);
      this.dashLabel.TabIndex = 10;
      this.dashLabel.Text = StringTable.Get(489);
      // 
      // arabicAddressLabel
      // 
      this.arabicAddressLabel.AutoSize = true;
      this.arabicAddressLabel.Location = new System.Drawing.Point(6, 305);
      this.arabicAddressLabel.Name = StringTable.Get(490);
      this.arabicAddressLabel.Size = new System.Drawing.Size(73, 13);
      this.arabicAddressLabel.TabIndex = 36;
      this.arabicAddressLabel.Text = StringTable.Get(491);
      // 
      // bankAccountNameLabel
      // 
      this.bankAccountNameLabel.AutoSize = true;
      this.bankAccountNameLabel.Location = new System.Drawing.Point(5, 170);
      this.bankAccountNameLabel.Name = StringTable.Get(492);
      this.bankAccountNameLabel.Size = new System.Drawing.Size(48, 13);
      this.bankAccountNameLabel.TabIndex = 12;
      this.bankAccountNameLabel.Text = StringTable.Get(493);
      // 
      // addressLabel
      // 
      this.addressLabel.AutoSize = true;
      this.addressLabel.Location = new System.Drawing.Point(6, 331);
      this.addressLabel.Name = StringTable.Get(494);
      this.addressLabel.Size = new System.Drawing.Size(107, 13);
      this.addressLabel.TabIndex = 34;
      this.addressLabel.Text = StringTable.Get(495);
      // 
      // ibanLabel
      // 
      this.ibanLabel.AutoSize = true;
      this.ibanLabel.Location = new System.Drawing.Point(178, 170);
      this.ibanLabel.Name = StringTable.Get(496);
      this.ibanLabel.Size = new System.Drawing.Size(111, 13);
      this.ibanLabel.TabIndex = 14;
      this.ibanLabel.Text = StringTable.Get(497);
      // 
      // locationLabel
      // 
      this.locationLabel.AutoSize = true;
      this.locationLabel.Location = new System.Drawing.Point(434, 252);
      this.locationLabel.Name = StringTable.Get(498);
      this.locationLabel.Size = new System.Drawing.Size(37, 13);
      this.locationLabel.TabIndex = 32;
      this.locationLabel.Text = StringTable.Get(499);
      // 
      // orgNumberLabel
      // 
      this.orgNumberLabel.AutoSize = true;
      this.orgNumberLabel.Location = new System.Drawing.Point(5, 143);
      this.orgNumberLabel.Name = StringTable.Get(500);
      this.orgNumberLabel.Size = new System.Drawing.Size(52, 13);
      this.orgNumberLabel.TabIndex = 16;
      this.orgNumberLabel.Text = StringTable.Get(501);
      // 
      // orgNumberLookupBox
      // 
      this.orgNumberLookupBox.AllowDrop = true;
      this.orgNumberLookupBox.SetLookupMember(StringTable.Get(102));
      this.orgNumberLookupBox.Font = new System.Drawing.Font(StringTable.Get(205), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
      this.orgNumberLookupBox.Location = new System.Drawing.Point(59, 140);
      this.orgNumberLookupBox.Name = StringTable.Get(502);
      this.orgNumberLookupBox.Size = new System.Drawing.Size(180, 20);
      this.orgNumberLookupBox.TabIndex = 7;
      // 
      // femaleWordLabel
      // 
      this.femaleWordLabel.AutoSize = true;
      this.femaleWordLabel.Location = new System.Drawing.Point(434, 227);
      this.femaleWordLabel.Name = StringTable.Get(503);
      this.femaleWordLabel.Size = new System.Drawing.Size(39, 13);
      this.femaleWordLabel.TabIndex = 30;
      this.femaleWordLabel.Text = StringTable.Get(504);
      // 
      // licenseNumberLabel
      // 
      this.licenseNumberLabel.AutoSize = true;
      this.licenseNumberLabel.Location = new System.Drawing.Point(252, 142);
      this.licenseNumberLabel.Name = StringTable.Get(505);
      this.licenseNumberLabel.Size = new System.Drawing.Size(198, 13);
      this.licenseNumberLabel.TabIndex = 18;
      this.licenseNumberLabel.Text = StringTable.Get(506);
      // 
      // licenseNumberLookupBox
      // 
      this.licenseNumberLookupBox.AllowDrop = true;
      this.licenseNumberLookupBox.SetLookupMember(StringTable.Get(102));
      this.licenseNumberLookupBox.Font = new System.Drawing.Font(StringTable.Get(205), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
      this.licenseNumberLookupBox.Location = new System.Drawing.Point(480, 140);
      this.licenseNumberLookupBox.Name = StringTable.Get(507);
      this.licenseNumberLookupBox.Size = new System.Drawing.Size(280, 20);
      this.licenseNumberLookupBox.TabIndex = 11;
      // 
      // maleWordLabel
      // 
      this.maleWordLabel.AutoSize = true;
      this.maleWordLabel.Location = new System.Drawing.Point(434, 202);
      this.maleWordLabel.Name = StringTable.Get(508);
      this.maleWordLabel.Size = new System.Drawing.Size(55, 13);
      this.maleWordLabel.TabIndex = 28;
      this.maleWordLabel.Text = StringTable.Get(509);
      // 
      // categoryLabel
      // 
      this.categoryLabel.AutoSize = true;
      this.categoryLabel.Location = new System.Drawing.Point(280, 12);
      this.categoryLabel.Name = StringTable.Get(277);
      this.categoryLabel.Size = new System.Drawing.Size(133, 13);
      this.categoryLabel.TabIndex = 20;
      this.categoryLabel.Text = StringTable.Get(510);
      // 
      // categoryComboBox
      // 
      this.categoryComboBox.SetAutoLoad(true);
      this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.categoryComboBox.FormattingEnabled = true;
      this.categoryComboBox.Location = new System.Drawing.Point(419, 9);
      this.categoryComboBox.Name = StringTable.Get(511);
      this.categoryComboBox.Size = new System.Drawing.Size(341, 21);
      this.categoryComboBox.TabIndex = 1;
      // 
      // executedByLabel
      // 
      this.executedByLabel.AutoSize = true;
      this.executedByLabel.Location = new System.Drawing.Point(6, 256);
      this.executedByLabel.Name = StringTable.Get(512);
      this.executedByLabel.Size = new System.Drawing.Size(130, 13);
      this.executedByLabel.TabIndex = 26;
      this.executedByLabel.Text = StringTable.Get(513);
      // 
      // positionTitleLabel
      // 
      this.positionTitleLabel.AutoSize = true;
      this.positionTitleLabel.Location = new System.Drawing.Point(6, 206);
      this.positionTitleLabel.Name = StringTable.Get(514);
      this.positionTitleLabel.Size = new System.Drawing.Size(132, 13);
      this.positionTitleLabel.TabIndex = 22;
      this.positionTitleLabel.Text = StringTable.Get(515);
      // 
      // approvedByLabel
      // 
      this.approvedByLabel.AutoSize = true;
      this.approvedByLabel.Location = new System.Drawing.Point(6, 231);
      this.approvedByLabel.Name = StringTable.Get(516);
      this.approvedByLabel.Size = new System.Drawing.Size(105, 13);
      this.approvedByLabel.TabIndex = 24;
      this.approvedByLabel.Text = StringTable.Get(517);
      // 
      // mainTabControl
      // 
      this.mainTabControl.Controls.Add(this.generalTabPage);
      this.mainTabControl.Controls.Add(this.settingsTabPage);
      this.mainTabControl.Controls.Add(this.accountsTabPage);
      this.mainTabControl.Controls.Add(this.allocationTabPage);
      this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mainTabControl.Location = new System.Drawing.Point(0, 0);
      this.mainTabControl.Name = StringTable.Get(287);
      this.mainTabControl.SelectedIndex = 0;
      this.mainTabControl.Size = new System.Drawing.Size(790, 553);
      this.mainTabControl.TabIndex = 50;
      // 
      // accountsTabPage
      // 
      this.accountsTabPage.Controls.Add(this.signatoryAddLinkLabel);
      this.accountsTabPage.Controls.Add(this.signatoryRemoveLinkLabel);
      this.accountsTabPage.Controls.Add(this.signatoriesListView);
      this.accountsTabPage.Controls.Add(this.signatoriesLabel);
      this.accountsTabPage.Controls.Add(this.descriptionAddLinkLabel);
      this.accountsTabPage.Controls.Add(this.descriptionRemoveLinkLabel);
      this.accountsTabPage.Controls.Add(this.descriptionsListView);
      this.accountsTabPage.Controls.Add(this.descriptionsLabel);
      this.accountsTabPage.Location = new System.Drawing.Point(4, 22);
      this.accountsTabPage.Name = StringTable.Get(518);
      this.accountsTabPage.Padding = new System.Windows.Forms.Padding(3);
      this.accountsTabPage.Size = new System.Drawing.Size(782, 527);
      this.accountsTabPage.TabIndex = 2;
      this.accountsTabPage.Text = StringTable.Get(519);
      this.accountsTabPage.UseVisualStyleBackColor = true;
      // 
      // signatoryAddLinkLabel
      // 
      this.signatoryAddLinkLabel.AutoSize = true;
      this.signatoryAddLinkLabel.Location = new System.Drawing.Point(666, 143);
      this.signatoryAddLinkLabel.Name = StringTable.Get(520);
      this.signatoryAddLinkLabel.Size = new System.Drawing.Size(57, 13);
      this.signatoryAddLinkLabel.TabIndex = 68;
      this.signatoryAddLinkLabel.TabStop = true;
      this.signatoryAddLinkLabel.Text = StringTable.Get(270);
      // 
      // signatoryRemoveLinkLabel
      // 
      this.signatoryRemoveLinkLabel.AutoSize = true;
      this.signatoryRemoveLinkLabel.Location = new System.Drawing.Point(722, 143);
      this.signatoryRemoveLinkLabel.Name = StringTable.Get(521);
      this.signatoryRemoveLinkLabel.Size = new System.Drawing.Size(50, 13);
      this.signatoryRemoveLinkLabel.TabIndex = 69;
      this.signatoryRemoveLinkLabel.TabStop = true;
      this.signatoryRemoveLinkLabel.Text = StringTable.Get(272);
      // 
      // signatoriesListView
      // 
      this.signatoriesListView.SetAutoSizeColumns(true);
      this.signatoriesListView.SetReadOnly(false);
      this.signatoriesListView.FullRowSelect = true;
      this.signatoriesListView.GridLines = true;
      this.signatoriesListView.HideSelection = false;
      this.signatoriesListView.SetSettingsKey(StringTable.Get(267));
      this.signatoriesListView.Location = new System.Drawing.Point(10, 160);
      this.signatoriesListView.Name = StringTable.Get(522);
      this.signatoriesListView.SetDataSource(null);
      this.signatoriesListView.Size = new System.Drawing.Size(762, 183);
      ((IListBinding) this.signatoriesListView).SetDisplayMember(null);
      this.signatoriesListView.TabIndex = 67;
      this.signatoriesListView.UseCompatibleStateImageBehavior = false;
      this.signatoriesListView.View = System.Windows.Forms.View.Details;
      // 
      // signatoriesLabel
      // 
      this.signatoriesLabel.AutoSize = true;
      this.signatoriesLabel.Location = new System.Drawing.Point(10, 143);
      this.signatoriesLabel.Name = StringTable.Get(240);
      this.signatoriesLabel.Size = new System.Drawing.Size(88, 13);
      this.signatoriesLabel.TabIndex = 66;
      this.signatoriesLabel.Text = StringTable.Get(523);
      // 
      // descriptionAddLinkLabel
      // 
      this.descriptionAddLinkLabel.AutoSize = true;
      this.descriptionAddLinkLabel.Location = new System.Drawing.Point(666, 8);
      this.descriptionAddLinkLabel.Name = StringTable.Get(524);
      this.descriptionAddLinkLabel.Size = new System.Drawing.Size(57, 13);
      this.descriptionAddLinkLabel.TabIndex = 64;
      this.descriptionAddLinkLabel.TabStop = true;
      this.descriptionAddLinkLabel.Text = StringTable.Get(270);
      // 
      // descriptionRemoveLinkLabel
      // 
      this.descriptionRemoveLinkLabel.AutoSize = true;
      this.descriptionRemoveLinkLabel.Location = new System.Drawing.Point(722, 8);
      this.descriptionRemoveLinkLabel.Name = StringTable.Get(525);
      this.descriptionRemoveLinkLabel.Size = new System.Drawing.Size(50, 13);
      this.descriptionRemoveLinkLabel.TabIndex = 65;
      this.descriptionRemoveLinkLabel.TabStop = true;
      this.descriptionRemoveLinkLabel.Text = StringTable.Get(272);
      // 
      // descriptionsListView
      // 
      this.descriptionsListView.SetAutoSizeColumns(true);
      this.descriptionsListView.SetReadOnly(false);
      this.descriptionsListView.FullRowSelect = true;
      this.descriptionsListView.GridLines = true;
      this.descriptionsListView.HideSelection = false;
      this.descriptionsListView.SetSettingsKey(StringTable.Get(267));
      this.descriptionsListView.Location = new System.Drawing.Point(10, 25);
      this.descriptionsListView.Name = StringTable.Get(526);
      this.descriptionsListView.SetDataSource(null);
      this.descriptionsListView.Size = new System.Drawing.Size(762, 103);
      ((IListBinding) this.descriptionsListView).SetDisplayMember(null);
      this.descriptionsListView.TabIndex = 63;
      this.descriptionsListView.UseCompatibleStateImageBehavior = false;
      this.descriptionsListView.View = System.Windows.Forms.View.Details;
      // 
      // descriptionsLabel
      // 
      this.descriptionsLabel.AutoSize = true;
      this.descriptionsLabel.Location = new System.Drawing.Point(10, 8);
      this.descriptionsLabel.Name = StringTable.Get(257);
      this.descriptionsLabel.Size = new System.Drawing.Size(60, 13);
      this.descriptionsLabel.TabIndex = 62;
      this.descriptionsLabel.Text = StringTable.Get(527);
      // 
      // allocationTabPage
      // 
      this.allocationTabPage.Controls.Add(this.applyToRowButton);
      this.allocationTabPage.Controls.Add(this.distributeButton);
      this.allocationTabPage.Controls.Add(this.allocationGrid);
      this.allocationTabPage.Location = new System.Drawing.Point(4, 22);
      this.allocationTabPage.Name = StringTable.Get(528);
      this.allocationTabPage.Padding = new System.Windows.Forms.Padding(3);
      this.allocationTabPage.Size = new System.Drawing.Size(782, 527);
      this.allocationTabPage.TabIndex = 3;
      this.allocationTabPage.Text = StringTable.Get(529);
      this.allocationTabPage.UseVisualStyleBackColor = true;
      // 
      // distributeButton
      // 
      this.distributeButton.Location = new System.Drawing.Point(701, 4);
      this.distributeButton.Name = StringTable.Get(530);
      this.distributeButton.Size = new System.Drawing.Size(75, 23);
      this.distributeButton.TabIndex = 1;
      this.distributeButton.Text = StringTable.Get(531);
      this.distributeButton.UseVisualStyleBackColor = true;
      this.distributeButton.Click += new System.EventHandler(this.DistributeButton_Click);
      // 
      // allocationGrid
      // 
      ((IBoundGrid) this.allocationGrid).SetAllowAdd(false);
      ((IBoundGrid) this.allocationGrid).SetAllowDelete(false);
      this.allocationGrid.CaptionBackColor = System.Drawing.SystemColors.Control;
      this.allocationGrid.CaptionForeColor = System.Drawing.SystemColors.ControlText;
      this.allocationGrid.CaptionVisible = false;
      this.allocationGrid.DataMember = StringTable.Get(102);
      ((IBoundGrid) this.allocationGrid).SetReadOnly(false);
      this.allocationGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.allocationGrid.Location = new System.Drawing.Point(6, 33);
      this.allocationGrid.Name = StringTable.Get(532);
      this.allocationGrid.Size = new System.Drawing.Size(770, 222);
      this.allocationGrid.TabIndex = 0;
      // 
      // applyToRowButton
      // 
      this.applyToRowButton.Location = new System.Drawing.Point(561, 6);
      this.applyToRowButton.Name = StringTable.Get(533);
      this.applyToRowButton.Size = new System.Drawing.Size(134, 23);
      this.applyToRowButton.TabIndex = 2;
      this.applyToRowButton.Text = StringTable.Get(534);
      this.applyToRowButton.UseVisualStyleBackColor = true;
      this.applyToRowButton.Click += new System.EventHandler(this.ApplyToRowButton_Click);
      // 
      // AllocationForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.mainTabControl);
      this.SetDockMode(DockMode.None);
      this.SetSizeMode(SizeMode.None);
      this.Name = StringTable.Get(535);
      this.Size = new System.Drawing.Size(790, 553);
      ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
      this.settingsTabPage.ResumeLayout(false);
      this.settingsTabPage.PerformLayout();
      this.generalTabPage.ResumeLayout(false);
      this.generalTabPage.PerformLayout();
      this.mainTabControl.ResumeLayout(false);
      this.accountsTabPage.ResumeLayout(false);
      this.accountsTabPage.PerformLayout();
      this.allocationTabPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) (this.allocationGrid)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
