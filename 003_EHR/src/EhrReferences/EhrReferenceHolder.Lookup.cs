using EHR.Entities;

namespace EhrReferences
{
    public partial class EhrReferenceHolder
    {
        /// <summary>
        /// Finds the dependency row of an "entity.attribute" key (the key GetKey gives each row of
        /// EHR.EHR_REFERENCE). Gives false, and leaves null in the row, when there is none.
        /// </summary>
        private bool TryGetEhrReference(string key, ref ReferenceAttribute er)
        {
            er = GetItem(key);
            return er != null;
        }
    }
}
