using System;
using DataAccess;
using DataObjects;
using EntityFactories;
using NodeKinds;

namespace ResourceRoot
{
    /// <summary>
    /// A key of the key tree (the key App.Ui.FilterForm picks): its code, its name and the records
    /// of the three levels it is filed under (ThreePanelEvents, FivePanelEvents, PathKeys).
    /// </summary>
    [Serializable]
    public class ResourceKeys : NodeInterop.AccountState
    {
        public static BindingMode LevelOneProperty { get; } = new BindingMode("LevelOne");
        public static BindingMode LevelTwoProperty { get; } = new BindingMode("LevelTwo");
        public static BindingMode LevelThreeProperty { get; } = new BindingMode("LevelThree");
        public static BindingMode CodeProperty { get; } = new BindingMode("Code");

        protected ResourceKeys(string dataName) : base(dataName)
        {
        }

        protected ResourceKeys(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ResourceKeys(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        /// <summary>The first-level record the key is filed under (null: none).</summary>
        public EntityRecord GetLevelOne()
        {
            return LevelOneProperty.GetValue(this) as EntityRecord;
        }

        /// <summary>The second-level record the key is filed under (null: none).</summary>
        public EntityRecord GetLevelTwo()
        {
            return LevelTwoProperty.GetValue(this) as EntityRecord;
        }

        /// <summary>The third-level record the key is filed under (null: none).</summary>
        public EntityRecord GetLevelThree()
        {
            return LevelThreeProperty.GetValue(this) as EntityRecord;
        }
    }
}
