using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

/// <summary>
/// An item of the item allocation form (ItemAllocation.AllocationForm): its names (Latin and
/// Arabic), bank and registration data, signatories and descriptions, its place in the folder
/// tree, its settings, and its allocation rows (App.Allocations.AllocationItem).
/// </summary>
[Serializable]
public class ColumnKind : NodeInterop.AccountState
{
    public static BindingMode BSName { get; } = new BindingMode("Name");
    /// <summary>The column's value itself (an option of a binding path).</summary>
    public static NodeFlags.BindingOption Value { get; } = new NodeFlags.BindingOption("Value");
    public static BindingMode BSShortName { get; } = new BindingMode("ShortName");
    public static BindingMode BSFullName { get; } = new BindingMode("FullName");
    public static BindingMode BSArabicFullName { get; } = new BindingMode("ArabicFullName");
    public static BindingMode BSArabicShortName { get; } = new BindingMode("ArabicShortName");
    public static BindingMode BSDash { get; } = new BindingMode("Dash");
    public static BindingMode BSBankAccountName { get; } = new BindingMode("BankAccountName");
    public static BindingMode BSIBAN { get; } = new BindingMode("IBAN");
    public static BindingMode BSOrgNumber { get; } = new BindingMode("OrgNumber");
    public static BindingMode BSLicenseNumber { get; } = new BindingMode("LicenseNumber");
    public static BindingMode BSCO { get; } = new BindingMode("CO");
    public static BindingMode BSPositionTitle { get; } = new BindingMode("PositionTitle");
    public static BindingMode BSApprovedBy { get; } = new BindingMode("ApprovedBy");
    public static BindingMode BSExecutedBy { get; } = new BindingMode("ExecutedBy");
    public static BindingMode BSUpperUnit { get; } = new BindingMode("UpperUnit");
    public static BindingMode BSArabicFolderName { get; } = new BindingMode("ArabicFolderName");
    public static BindingMode BSLatinFolderName { get; } = new BindingMode("LatinFolderName");
    public static BindingMode BSMaleWord { get; } = new BindingMode("MaleWord");
    public static BindingMode BSFemaleWord { get; } = new BindingMode("FemaleWord");
    public static BindingMode BSLocation { get; } = new BindingMode("Location");
    public static BindingMode BSAddress { get; } = new BindingMode("Address");
    public static BindingMode BSArabicAddress { get; } = new BindingMode("ArabicAddress");
    public static BindingMode BSStartDate { get; } = new BindingMode("StartDate");
    public static BindingMode BSTaxDate { get; } = new BindingMode("TaxDate");
    public static BindingMode BSArabicBankName { get; } = new BindingMode("ArabicBankName");
    public static BindingMode BSWadDate { get; } = new BindingMode("WadDate");
    public static BindingMode BSSwiftDate { get; } = new BindingMode("SwiftDate");
    public static BindingMode BSDescriptions { get; } = new BindingMode("Descriptions");
    public static BindingMode BSSignatories { get; } = new BindingMode("Signatories");
    public static BindingMode BSIsActive { get; } = new BindingMode("IsActive");
    public static BindingMode BSParentArabicFolderName { get; } = new BindingMode("ParentArabicFolderName");
    public static BindingMode BSSortOrder { get; } = new BindingMode("SortOrder");
    public static BindingMode BSNoForeignCurrencyAllow { get; } = new BindingMode("NoForeignCurrencyAllow");
    public static BindingMode BSMustHaveCashAccount { get; } = new BindingMode("MustHaveCashAccount");
    public static BindingMode BSAllocations { get; } = new BindingMode("Allocations");

    /// <summary>The item's allocation rows (a child set of App.Allocations.AllocationItem).</summary>
    public PlanValueSmoSet Allocations()
    {
        return (PlanValueSmoSet)GetFields()[BSAllocations.Column];
    }

    protected ColumnKind(string dataName) : base(dataName)
    {
    }

    protected ColumnKind(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected ColumnKind(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
