using System;

namespace SoldaFen.Tests
{
    /// <summary>
    /// Names that no other test run uses, so each test finds its own rows.
    /// </summary>
    static class Unique
    {
        public static string Name(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }
    }
}
