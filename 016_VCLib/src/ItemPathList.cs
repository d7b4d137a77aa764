using System;
using System.Collections.Generic;
using PriteTra.Expression;

/// <summary>
/// A list of paths (the parameter paths of a data object, the columns of a request).
/// </summary>
[Serializable]
public class ItemPathList : List<Path>
{
}
