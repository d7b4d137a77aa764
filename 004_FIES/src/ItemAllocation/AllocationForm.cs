/*
 * Edits one entity, read through GetEntity as a ColumnKind, across four tabs, and keeps a grid of
 * per-company shares for twelve periods. The constructor builds the controls. BindControls then
 * pairs each control with its model field key before handing it to BindModel. The grid's columns
 * must be added before the grid itself is bound. RefreshState enables the distribute button only
 * while the allocation list is empty. DistributeButton_Click fills that list with an even split of
 * 100 across the active companies. ApplyToRowButton_Click copies the selected cell's whole number
 * into every period of its row.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Actions;
using App.Allocations;
using App.Editing;
using App.GridBinding;
using App.Model;
using App.Shares;
using App.Shortcuts;
using Collections2;
using Editors.Lookup;
using NodeCollections;
using NodeFlags;
using NodeKinds;
using Protect_System;

#endregion

namespace ItemAllocation
{
  public partial class AllocationForm : PageBinding
  {
    /// <summary>
    /// Every handler reads the entity through this cast, so an entity of any other type makes the
    /// cast throw InvalidCastException instead of returning null.
    /// </summary>
    private ColumnKind GetCurrentItem ()
    {
      var item = (ColumnKind) GetEntity();

      return item;
    }

    public AllocationForm()
    {
      // Cleared first so Dispose can tell whether InitializeComponent got far enough to create the
      // container that it disposes.
      components = null;
      InitializeComponent();
    }

    protected override void BindControls ()
    {
      // Each control is given its field key before BindModel is called, so binding knows which
      // property to read and validate; the same two-step pattern repeats for every scalar control
      // below.
      nameTextBox.SetValidationException(ColumnKind.BSName);
      BindModel(nameTextBox);

      shortNameTextBox.SetValidationException(ColumnKind.BSShortName);
      BindModel(shortNameTextBox);

      fullNameTextBox.SetValidationException(ColumnKind.BSFullName);
      BindModel(fullNameTextBox);

      arabicFullNameTextBox.SetValidationException(ColumnKind.BSArabicFullName);
      BindModel(arabicFullNameTextBox);

      arabicShortNameTextBox.SetValidationException(ColumnKind.BSArabicShortName);
      BindModel(arabicShortNameTextBox);

      dashTextBox.SetValidationException(ColumnKind.BSDash);
      BindModel(dashTextBox);

      bankAccountNameTextBox.SetValidationException(ColumnKind.BSBankAccountName);
      BindModel(bankAccountNameTextBox);

      ibanTextBox.SetValidationException(ColumnKind.BSIBAN);
      BindModel(ibanTextBox);

      orgNumberLookupBox.SetValidationException(ColumnKind.BSOrgNumber);
      BindModel(orgNumberLookupBox);

      licenseNumberLookupBox.SetValidationException(ColumnKind.BSLicenseNumber);
      BindModel(licenseNumberLookupBox);

      categoryComboBox.SetValidationException(ColumnKind.BSCO);
      BindModel(categoryComboBox);

      positionTitleTextBox.SetValidationException(ColumnKind.BSPositionTitle);
      BindModel(positionTitleTextBox);

      approvedByTextBox.SetValidationException(ColumnKind.BSApprovedBy);
      BindModel(approvedByTextBox);

      executedByTextBox.SetValidationException(ColumnKind.BSExecutedBy);
      BindModel(executedByTextBox);

      upperUnitTextBox.SetValidationException(ColumnKind.BSUpperUnit);
      BindModel(upperUnitTextBox);

      arabicFolderLookupBox.SetValidationException(ColumnKind.BSArabicFolderName);
      BindModel(arabicFolderLookupBox);

      latinFolderTextBox.SetValidationException(ColumnKind.BSLatinFolderName);
      BindModel(latinFolderTextBox);

      maleWordTextBox.SetValidationException(ColumnKind.BSMaleWord);
      BindModel(maleWordTextBox);

      femaleWordTextBox.SetValidationException(ColumnKind.BSFemaleWord);
      BindModel(femaleWordTextBox);

      locationTextBox.SetValidationException(ColumnKind.BSLocation);
      BindModel(locationTextBox);

      addressTextBox.SetValidationException(ColumnKind.BSAddress);
      BindModel(addressTextBox);

      arabicAddressTextBox.SetValidationException(ColumnKind.BSArabicAddress);
      BindModel(arabicAddressTextBox);

      startDatePicker.SetValidationException(ColumnKind.BSStartDate);
      BindModel(startDatePicker);

      taxDatePicker.SetValidationException(ColumnKind.BSTaxDate);
      BindModel(taxDatePicker);

      arabicBankNameTextBox.SetValidationException(ColumnKind.BSArabicBankName);
      BindModel(arabicBankNameTextBox);

      wadDatePicker.SetValidationException(ColumnKind.BSWadDate);
      BindModel(wadDatePicker);

      swiftDatePicker.SetValidationException(ColumnKind.BSSwiftDate);
      BindModel(swiftDatePicker);

      // List views take their key wrapped in an ArgumentList and are given the add and remove link
      // labels they drive, so the links work only for the list they are attached to.
      descriptionsListView.SetValidationResult(new ArgumentList(ColumnKind.BSDescriptions));
      descriptionsListView.SetAddLink(descriptionAddLinkLabel);
      descriptionsListView.SetRemoveLink(descriptionRemoveLinkLabel);

      BindModel(descriptionsListView);

      signatoriesListView.SetValidationResult(new ArgumentList(ColumnKind.BSSignatories));
      signatoriesListView.SetAddLink(signatoryAddLinkLabel);
      signatoriesListView.SetRemoveLink(signatoryRemoveLinkLabel);

      BindModel(signatoriesListView);

      folderLookupBox.SetValidationException(ColumnKind.BSArabicFolderName);
      BindModel(folderLookupBox);

      isActiveCheckBox.SetValidationException(ColumnKind.BSIsActive);
      BindModel(isActiveCheckBox);

      parentLookupBox.SetValidationException(ColumnKind.BSParentArabicFolderName);
      BindModel(parentLookupBox);

      sortOrderTextBox.SetValidationException(ColumnKind.BSSortOrder);
      BindModel(sortOrderTextBox);

      noForeignCurrencyCheckBox.SetValidationException(ColumnKind.BSNoForeignCurrencyAllow);
      BindModel(noForeignCurrencyCheckBox);

      mustHaveCashAccountCheckBox.SetValidationException(ColumnKind.BSMustHaveCashAccount);
      BindModel(mustHaveCashAccountCheckBox);

      ((IBoundGrid) allocationGrid).SetValidationResult(new ArgumentList(ColumnKind.BSAllocations));

      // Column order fixes the grid's ColumnNumber values: the company lookup is column 0 and
      // periods 01 to 12 are columns 1 to 12, which ApplyToRowButton_Click relies on when it skips
      // column 0.
      var companyColumn = new DataGridComboColumn(new ArgumentList(AllocationItem.CompanyField), StringTable.Get(408), 200, false, new LookupBox());
      var period01Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period01Field), StringTable.Get(409), 60, false, new NavigationTextBox());
      var period02Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period02Field), StringTable.Get(410), 60, false, new NavigationTextBox());
      var period03Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period03Field), StringTable.Get(411), 60, false, new NavigationTextBox());
      var period04Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period04Field), StringTable.Get(412), 60, false, new NavigationTextBox());
      var period05Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period05Field), StringTable.Get(413), 60, false, new NavigationTextBox());
      var period06Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period06Field), StringTable.Get(414), 60, false, new NavigationTextBox());
      var period07Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period07Field), StringTable.Get(415), 60, false, new NavigationTextBox());
      var period08Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period08Field), StringTable.Get(416), 60, false, new NavigationTextBox());
      var period09Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period09Field), StringTable.Get(417), 60, false, new NavigationTextBox());
      var period10Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period10Field), StringTable.Get(418), 60, false, new NavigationTextBox());
      var period11Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period11Field), StringTable.Get(419), 60, false, new NavigationTextBox());
      var period12Column = new DataGridComboColumn(new ArgumentList(AllocationShares.Period12Field), StringTable.Get(420), 60, false, new NavigationTextBox());
      ((IBoundGrid) allocationGrid).AddColumn(companyColumn);
      ((IBoundGrid) allocationGrid).AddColumn(period01Column);
      ((IBoundGrid) allocationGrid).AddColumn(period02Column);
      ((IBoundGrid) allocationGrid).AddColumn(period03Column);
      ((IBoundGrid) allocationGrid).AddColumn(period04Column);
      ((IBoundGrid) allocationGrid).AddColumn(period05Column);
      ((IBoundGrid) allocationGrid).AddColumn(period06Column);
      ((IBoundGrid) allocationGrid).AddColumn(period07Column);
      ((IBoundGrid) allocationGrid).AddColumn(period08Column);
      ((IBoundGrid) allocationGrid).AddColumn(period09Column);
      ((IBoundGrid) allocationGrid).AddColumn(period10Column);
      ((IBoundGrid) allocationGrid).AddColumn(period11Column);
      ((IBoundGrid) allocationGrid).AddColumn(period12Column);

      // Bound last, after all thirteen columns exist, so the grid is bound with its full column
      // set.
      BindModel(allocationGrid);
    }

    public override BindingResult BuildNode (ActionContext context)
    {
      // Starts from the base result and appends two nested paths, each running from the allocation
      // list to a field of each row's company.
      var result = base.BuildNode(context);

      // Both first and second refer to the same result object, so both paths end up in the single
      // returned result.
      var first = result;
      var path = new ArgumentValue[3];
      path[0] = ColumnKind.BSAllocations;
      path[1] = AllocationItem.CompanyField;
      path[2] = ValueFormat.NameField;
      first.Add(new ArgumentList(path));
      var second = result;
      path = new ArgumentValue[3];
      path[0] = ColumnKind.BSAllocations;
      path[1] = AllocationItem.CompanyField;
      path[2] = BindingMode.ShortName;
      second.Add(new ArgumentList(path));

      return result;
    }

    public override void RefreshState ()
    {
      base.RefreshState();

      // Distribution is offered only for an empty allocation list, so one click cannot stack a
      // second set of rows on top of existing ones.
      if (GetCurrentItem().Allocations().Count > 0)
      {
        distributeButton.Enabled = false;
      }
      else
      {
        distributeButton.Enabled = true;
      }
    }

    private void DistributeButton_Click (object sender, EventArgs e)
    {
      // Fetches the records whose active field equals 1, sorted by name, so the rows are added in
      // alphabetical order.
      var query = new EntityQuery(StringTable.Get(421),
         new CommandBinding(
           ValueFormat.IsActiveField,
          new ValueHolder(1)));

      query.SortFields().Add(
        new ArgumentList(ValueFormat.NameField));

      var companies = query.Fetch();

      if (companies.Count == 0)
      {
        // With no active companies nothing is added, and the form is not marked modified.
        MessageBox.Show(StringTable.Get(422), StringTable.Get(245), MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      else
      {
        // Splits 100 into whole-number shares. Each pass divides what is left by the companies
        // still unserved, rounds, and subtracts the rounded share. The last pass divides by 1, so
        // it takes the exact remainder and the shares always total 100. For 3 companies: 100/3
        // rounds to 33, leaving 67; 67/2 = 33.5 rounds to even, giving 34 and leaving 33; the last
        // company gets 33.
        var shares = new Dictionary<int, int>();
        var count = companies.Count;
        decimal share = 0;
        decimal total = 100;
        var index = 0;
        int rounded;
        for (; count > 0; count--)
        {
          share = total/count;
          // Math.Round with no mode rounds midpoints to even, so 16.5 becomes 16 and 33.5 becomes
          // 34; the final remainder absorbs any drift.
          rounded = (int) Math.Round(share, 0);
          shares.Add(index++, rounded);
          total -= rounded;
        }
        // Restarts the index so the nth company enumerated gets the nth share computed above; both
        // loops run over the same number of items.
        index = 0;
        foreach (ValueFormat company in companies)
        {
          // Each company gets a new row with its share in all twelve periods, so every period
          // column sums to 100 across the rows.
          var row =
            GetCurrentItem().Allocations().AddNew() as
            AllocationItem;
          row.SetCompany(company);
          var percent = shares[index++];
                    row.Period01().
            SetValue(percent);
                    row.Period02().
            SetValue(percent);
                    row.Period03().
            SetValue(percent);
                    row.Period04().
            SetValue(percent);
                    row.Period05().
            SetValue(percent);
                    row.Period06().
            SetValue(percent);
                    row.Period07().
            SetValue(percent);
                    row.Period08().
            SetValue(percent);
                    row.Period09().
            SetValue(percent);
                    row.Period10().
            SetValue(percent);
                    row.Period11().
            SetValue(percent);
                    row.Period12().
            SetValue(percent);
        }
                // Called after the rows are added, so the now non-empty list disables the
                // distribute button.
                this.RefreshState();
        // Flags the page as changed so the new rows are treated as unsaved edits.
        MarkModified();
      }
    }

    private void ApplyToRowButton_Click (object sender, EventArgs e)
    {
      // Acts only when a cell is selected, its row is valid, it is a period column (1 or above),
      // and its displayed value parses as an int; otherwise the click does nothing.
      if ((object)allocationGrid.CurrentCell != null)
      {
        {
          var rowNumber = allocationGrid.CurrentCell.RowNumber;
          if (rowNumber >= 0)
          {
            var columnNumber = allocationGrid.CurrentCell.ColumnNumber;
            if (columnNumber >= 1)
            {
              int value;
              if (
                int.TryParse(allocationGrid[allocationGrid.CurrentCell].ToString(),
                  out value))
              {
                // The row object behind the grid line is fetched by row number and cast to
                // AllocationItem so its period fields can be set directly.
                var row =
                  ((IBoundGrid) allocationGrid).
                    GetRowItem(rowNumber) as
                  AllocationItem;
                var period01 = row.Period01();
                var period02 = row.Period02();
                var period03 = row.Period03();
                var period04 = row.Period04();
                var period05 = row.Period05();
                var period06 = row.Period06();
                var period07 = row.Period07();
                var period08 = row.Period08();
                var period09 = row.Period09();
                var period10 = row.Period10();
                var period11 = row.Period11();

                                // All twelve periods, including the one the clicked cell shows,
                                // are set to that cell's value. For example, 25 in period 03
                                // becomes 25 in periods 01 to 12.
                                row.Period12().
                  SetValue(value);
                period11.SetValue(value);
                period10.SetValue(value);
                period09.SetValue(value);
                period08.SetValue(value);
                period07.SetValue(value);
                period06.SetValue(value);
                period05.SetValue(value);
                period04.SetValue(value);
                period03.SetValue(value);
                period02.SetValue(value);
                period01.SetValue(value);

                ((IBoundGrid) allocationGrid).
                  RefreshState();
              }
            }
          }
        }
      }
    }

    protected override void Dispose (bool disposing)
    {
      // components is disposed only when disposing is true and InitializeComponent created it;
      // base.Dispose then runs in every case.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
