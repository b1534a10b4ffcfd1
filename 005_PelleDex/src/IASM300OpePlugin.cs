namespace PelleDex
{
    /// <summary>
    /// Plugin GCOの継承インタフェース
    /// </summary>
    public interface IASM300OpePlugin
    {
        /// <summary>
        /// Run
        /// </summary>
        void Run();
    }
}
