using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The records of a section's data object as accounts (ConfigSection.GetCollection), read through
/// the data context (on the client: the server) each time they are asked for.
/// </summary>
public class AccountCatalog
{
    private readonly ConfigSection section;

    public AccountCatalog(ConfigSection section)
    {
        if (section == null)
            throw new ArgumentNullException("section");
        this.section = section;
    }

    /// <summary>The section whose records the catalog lists.</summary>
    public ConfigSection Section
    {
        get { return section; }
    }

    /// <summary>The stored records of the section.</summary>
    public IEnumerable<Account> GetAccounts()
    {
        return DataAccess.DataContext.Current.Select(new DataQuery(section.GetName())).Cast<Account>().ToList();
    }

    public IEnumerable<Account> Accounts
    {
        get { return GetAccounts(); }
    }
}
