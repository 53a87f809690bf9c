using System;
using System.Linq;
using System.Text;

using System.Security.Cryptography;
using System.IO;

namespace ELTAZA
{
    /// <summary>
    /// Provides static methods to set, verify, and read password-protection inside a binary container buffer.
    ///
    /// Writes an 8-byte MD5-derived password at offset 50 (0x32) in the first 58 bytes
    /// (the file header region) and recalculates CRC at offset 0x3A (58).
    /// </summary>
    public static class ContainerPasswordUtil
    {
        // Header layout
        //  offset  26 (0x1A..0x28): serial number (15 bytes)
        //  offset  50 (0x32..0x39): password hash (8 bytes, MD5 XOR-folded)
        //  offset  58 (0x3A..0x3B): header CRC

        private const uint positionPassword = 50;
        /// <summary>
        /// The header CRC follows the 58 header bytes, so header plus CRC is 60 bytes, where the
        /// parameter stream starts.
        /// </summary>
        private const uint positionCrcHeader = 58;
        private const uint positionSerialNumber = 26;

        private const uint lengthHeader = 58;

        private const ushort lengthCrcHeader = 2;
        private const ushort lengthPassword = 8;
        private const ushort lengthSerialNumber = 15;

        /// <summary>
        /// Checks if a password string is valid (non-empty and at least 6 characters).
        /// </summary>
        public static bool IsValidPassword(string password)
        {
            if (string.IsNullOrEmpty(password)) return false;

            // At least 6 characters; no upper limit or character rule is applied here.
            if (password.Length < 6) return false;

            return true;
        }

        /// <summary>
        /// Validates password against a confirmation string.
        /// </summary>
        public static bool IsValidPassword(string password, string confirm)
        {
            if (!IsValidPassword(password)) return false;
            // Ordinal, case-sensitive comparison; a null confirmation fails.
            return string.Equals(password, confirm);
        }

        
        /// <summary>
        /// Stores an 8-byte MD5-folded fingerprint of <paramref name="password"/> into the container header.
        /// The CRC at offset 0x3A is updated to cover the new header content.
        /// </summary>
        public static void StorePasswordInContainer(byte[] containerBytes, string password)
        {
            // containerBytes must hold at least the 60 header and CRC bytes; no length check is
            // made here.
            byte[] hash = HashPasswordTo8Byte(password); // 8 bytes

            // 0x32..0x39
            System.Array.Copy(hash, 0, containerBytes, positionPassword, lengthPassword);

            // Recalculate header CRC and store at 0x3A..0x3B
            recalculateHeaderChecksum(containerBytes);
        }

        /// <summary>
        /// Serial numbers longer than 15 ASCII characters are cut; shorter ones leave the cleared
        /// bytes as zeros.
        /// </summary>
        public static void UpdateSerialNumberInContainer(byte[] containerBytes, string serialNumber)
        {
            // Fill so if serial number end is less than 15 characters, the rest is filled with 0
            for (int i = 0; i < 16; i++)
                containerBytes[positionSerialNumber + i] = 0;

            // Characters outside ASCII become '?'.
            byte[] serialNumberBytes = System.Text.Encoding.ASCII.GetBytes(serialNumber);

            // 0x1A..0x28
            System.Array.Copy(serialNumberBytes, 0, containerBytes, positionSerialNumber, Math.Min(serialNumberBytes.Length, lengthSerialNumber));

            // Recalculate header CRC and store at 0x3A..0x3B
            recalculateHeaderChecksum(containerBytes);
        }

        /// <summary>
        /// Recalculate header CRC at 0x3A/0x3B after modifying bytes in first 0x3A bytes.
        /// </summary>
        private static void recalculateHeaderChecksum(byte[] containerBytes)
        {
            // Copy the first 0x3A bytes and compute CRC over them
            byte[] headerWithoutCrc = new byte[lengthHeader];
            // The CRC covers bytes 0..57 only, so every change in that range must be followed by
            // this step or the stored CRC no longer matches.
            System.Array.Copy(containerBytes, headerWithoutCrc, lengthHeader);

            var crc16 = new Crc16();
            byte[] crcBytes = crc16.ComputeChecksumBytes(headerWithoutCrc);

            // Store at 0x3A..0x3B
            System.Array.Copy(crcBytes, 0, containerBytes, positionCrcHeader, lengthCrcHeader);
        }

        /// <summary>
        /// Verifies whether the container stores the given password by computing its hash and comparing it to the stored header bytes.
        /// </summary>
        public static bool CheckPasswordInContainer(byte[] containerBytes, string password)
        {
            byte[] computed = HashPasswordTo8Byte(password);
            // Buffers shorter than the header never match.
            if (containerBytes.Length < lengthHeader) return false;

            // header positions 0x32..0x39 (50..57)
            for (int i = 0; i < lengthPassword; i++)
            {
                if (containerBytes[positionPassword + i] != computed[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true if the container header claims password protection.
        /// Non-zero password bytes at 0x32..0x39 mean protected.
        /// </summary>
        public static bool IsContainerProtectedByPassword(byte[] containerBytes)
        {
            // Only the 8 password bytes 50..57 are tested; all zero there means unprotected.
            if (containerBytes.Length < lengthHeader) return false;
            // nonzero password bytes at 0x32..0x39
            for (uint i = positionPassword; i < positionCrcHeader; i++)
            {
                if (containerBytes[i] != 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Create an 8-byte fingerprint from a password using MD5 and XOR-folding the 16-byte MD5 into 8 bytes.
        /// This produces deterministic output that is compact enough for the header.
        /// </summary>
        public static byte[] HashPasswordTo8Byte(string password)
        {
            // Convert password to ASCII bytes
            byte[] pwdBytes = System.Text.Encoding.ASCII.GetBytes(password);

            // Compute MD5 (16 bytes)
            MD5Cng md5 = new MD5Cng();
            // The hash is taken over the ASCII bytes of the password.
            byte[] md5Hash = md5.ComputeHash(pwdBytes);

            // Fold 16 bytes into 8 bytes by XORing halves
            byte[] folded = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                // Byte i is XORed with byte i + 8, e.g. 0x12 ^ 0x34 = 0x26.
                folded[i] = (byte)(md5Hash[i] ^ md5Hash[i + 8]);
            }
            return folded;
        }


        public static void AppendPasswordToFile(string path, string containerPassword)
        {
            // Read container
            byte[] containerBytes = File.ReadAllBytes(path);

            // Store password and recalcullate header CRC
            StorePasswordInContainer(containerBytes, containerPassword);

            // The read-only flag is cleared so WriteAllBytes can overwrite the file, then set back
            // to its earlier state.
            FileInfo info = new FileInfo(path);
            bool isReadOnly = info.IsReadOnly;
            info.IsReadOnly = false;

            // Save container
            File.WriteAllBytes(path, containerBytes);

            info.IsReadOnly = isReadOnly;
        }

        public static bool ReadHeaderFromFile(string path, out byte[] header)
        {
            using (FileStream fs = File.OpenRead(path))
            {
                // 60 = header plus header CRC. Read may return fewer bytes than asked, hence the
                // loop; a shorter file gives false.
                int headerLength = 60;
                header = new byte[headerLength];
                int totalRead = 0;

                while (totalRead < headerLength)
                {
                    int read = fs.Read(header, totalRead, headerLength - totalRead);
                    if (read == 0) return false; // Not enough data
                    totalRead += read;
                }
            }
            return true;
        }

        /// <summary>
        /// Needed only for serial numbers that store also password
        /// </summary>
        public static string RemovePasswordFromSerialNumber(string serialNumber)
        {
            // Keeps the first 15 bytes, dropping whatever MergePasswordToSerialNumber appended.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(serialNumber);
            return System.Text.Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, lengthSerialNumber));
        }

        public static string MergePasswordToSerialNumber(byte[] containerBytes, string serialNumber)
        {
            // An unprotected container leaves the serial number unchanged.
            if (!IsContainerProtectedByPassword(containerBytes)) return serialNumber;

            byte[] serialNumberFakeBytes = System.Text.Encoding.ASCII.GetBytes(serialNumber);
            // Layout is 15 serial bytes, 9 zero bytes and 8 password bytes: 32 in all, with the
            // password at index 24.
            byte[] serialNumberBytes = new byte[lengthSerialNumber + lengthPassword + 9];
            System.Array.Copy(serialNumberFakeBytes, 0, serialNumberBytes, 0, Math.Min(lengthSerialNumber, serialNumberFakeBytes.Length));
            System.Array.Copy(containerBytes, positionPassword, serialNumberBytes, lengthSerialNumber + 9, lengthPassword);

            // one character per byte (Latin-1): ASCII would turn hash bytes above 127 into '?'
            return System.Text.Encoding.GetEncoding(28591).GetString(serialNumberBytes);
        }

        /// <summary>
        /// Check if container is empty (zero bytes) => just header exists
        /// </summary>
        public static bool IsReceivedContainerEmpty(byte[] bytesReceived)
        {
            // Anything shorter than header plus CRC counts as empty; otherwise every byte after
            // offset 59 must be zero.
            if (bytesReceived.Length < lengthHeader + lengthCrcHeader) return true;
            for (uint i = lengthHeader + lengthCrcHeader; i < bytesReceived.Length; i++)
            {
                if (bytesReceived[i] != 0) return false;
            }
            return true;
        }

        /// <summary>
        /// Check if container has password
        /// </summary>
        public static bool IsNotEmptyAndIsProtected(byte[] bytesReceived)
        {
            return !IsReceivedContainerEmpty(bytesReceived) && IsContainerProtectedByPassword(bytesReceived);
        }
    }
}
