using System.Linq;

namespace ELTAZA
{
    /// <summary>
    /// The initialisation password of a safety module belongs to its serial number:
    /// it is the upper-case hex text of ContainerPasswordUtil.HashPasswordTo8Byte(serialNumber).
    /// </summary>
    public static class InitializationPasswordUtil
    {
        public static bool IsCorrectPassword(string password, string serialNumber)
        {
            // A null or empty password or serial number never matches.
            if (string.IsNullOrEmpty(password) || string.IsNullOrEmpty(serialNumber)) return false;
            string expected = string.Concat(ContainerPasswordUtil.HashPasswordTo8Byte(serialNumber).Select(b => b.ToString("X2")));
            // This is an ordinal, case-sensitive comparison, so the same digits in lower case are
            // rejected.
            return password == expected;
        }
    }
}
