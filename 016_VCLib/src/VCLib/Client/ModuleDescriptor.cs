namespace VCLib.Client
{
    /// <summary>
    /// A client module as an IxbeVel module registers it (ModuleRegistry.AddClientModule): the
    /// code of the part that registers it (its ModuleName) and the module's own name.
    /// </summary>
    public class ModuleDescriptor
    {
        public ModuleDescriptor(string systemCode, string name)
        {
            SystemCode = systemCode;
            Name = name;
        }

        public string SystemCode { get; private set; }

        public string Name { get; private set; }

        public override string ToString()
        {
            return SystemCode + "." + Name;
        }
    }
}
