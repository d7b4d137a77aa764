using System;
using ContentServices;
using VCLib.Common;

/// <summary>
/// Makes report files on the server: CreateReportFile runs the server process of that name for a
/// record with the report template's file name, and gives back the files the process made.
/// </summary>
public class ContentApi
{
    public const string CreateReportFileProcess = "CreateReportFile";

    private static readonly ContentApi instance = new ContentApi();

    private ContentApi()
    {
    }

    public static ContentApi Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// The report of the given template (fileName) for the record. The flags say whether the
    /// report takes the record's children, its hidden rows and its totals.
    /// </summary>
    public ContentResult CreateReportFile(EntityFactories.EntityRecord record, string fileName, bool withChildren, bool withHidden, bool withTotals)
    {
        if (record == null)
            throw new ArgumentNullException("record");
        var process = new Process(CreateReportFileProcess, record);
        process.SetParameterValue("FileName", fileName);
        process.SetParameterValue("WithChildren", withChildren);
        process.SetParameterValue("WithHidden", withHidden);
        process.SetParameterValue("WithTotals", withTotals);
        ProcessOutput output = process.Run();
        var result = output[process] as ContentResult;
        if (result == null)
            throw new InvalidOperationException("The server made no report " + fileName + ".");
        return result;
    }
}
