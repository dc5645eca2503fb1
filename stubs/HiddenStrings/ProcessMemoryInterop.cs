// Stands in for the hidden string table behind Localization.ProcessMemoryInterop.DecryptString.
// Nothing is decoded: each id gives a placeholder made only from the number, as 32 digits
// (never null, and valid Guid text).
namespace Localization
{
    public static class ProcessMemoryInterop
    {
        public static string DecryptString(int id)
        {
            return id.ToString("D32");
        }
    }
}
