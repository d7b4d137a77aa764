namespace VCLib.Common
{
    /// <summary>
    /// What a server component gets at Initialize: the components registered in the server, each
    /// reached by its key.
    /// </summary>
    public class ProcessContext
    {
        private readonly VCLib.Server.ProcessManager manager;

        public ProcessContext(VCLib.Server.ProcessManager manager, LookupKey key)
        {
            this.manager = manager;
            Key = key;
        }

        public LookupKey Key { get; private set; }

        /// <summary>A request attribute a provider offers: its id, caption, kind of value and display format.</summary>
        [System.Serializable]
        public class AttributeDescriptor
        {
            public AttributeDescriptor(string id, string caption, DataObjects.FieldKind kind, string format)
            {
                Id = id;
                Caption = caption;
                Kind = kind;
                Format = format;
            }

            public string Id { get; private set; }
            public string Caption { get; private set; }
            public DataObjects.FieldKind Kind { get; private set; }
            public string Format { get; private set; }
        }

        /// <summary>The context of the component registered under the key.</summary>
        public ProcessContext GetContext(LookupKey key)
        {
            return new ProcessContext(manager, key);
        }

        /// <summary>The component of this context, loaded.</summary>
        public T GetHolder<T>() where T : ProcessBase
        {
            return (T)manager.GetComponent(Key);
        }
    }
}
