/*
 * Extends DbcTextBox with a string-keyed cache of string lists, a values provider, a lock flag, a
 * data object and an AutoResetEvent.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;
using IxbeVel.Client;

namespace FIES.Client
{
  public class CachedDbcTextBox : DbcTextBox
  {
    /// <summary>
    /// Static, so one cache is shared by every instance in the process.
    /// </summary>
    static Dictionary<string,List<string>> cache;
    ValuesProvider valuesProvider;
    bool Locked;
    EntityFactories.EntityRecord _DataObject;
    /// <summary>
    /// An AutoResetEvent releases one waiting thread per Set and then resets itself.
    /// </summary>
    AutoResetEvent HandleCreatedEvent;
    System.ComponentModel.IContainer components;
  }
}
