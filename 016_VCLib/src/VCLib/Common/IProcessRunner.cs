namespace VCLib.Common
{
    /// <summary>
    /// Runs processes: the server's handlers, or the server reached over remoting.
    /// </summary>
    public interface IProcessRunner
    {
        ProcessOutput Run(Process process);
    }
}
