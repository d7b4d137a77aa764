using System;

namespace Licensing
{
    /// <summary>
    /// Which modules the licence allows. The program ships no licence and this machine has no
    /// licence service, so no module is licensed: a module behind this check stays off.
    /// </summary>
    public static class ModuleLicensing
    {
        public static bool IsModuleLicensed(Type moduleType)
        {
            return false;
        }
    }
}
