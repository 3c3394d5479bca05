using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ConsumptionCalc
{
  /// <summary>
  /// Hash helpers that do not throw to the caller; failures end as an empty hex string.
  /// </summary>
  class ClassHash
  {
    public enum HASH_TYPE
    {
      HTP_MD5 = 0,
      HTP_SHA1,
      HTP_SHA2_256,
      HTP_SHA2_384,
      HTP_SHA2_512,
    }


    /// <summary>
    /// Get hash as hex-string from the passed string.
    /// </summary>
    /// <param name="sString">Text to get hash from</param>
    /// <param name="tType">Hash generation type</param>
    /// <returns>Hash as hex-string</returns>
    public string GetHashStringFromString(string sString, HASH_TYPE tType)
    {
      // Result length is twice the digest size, e.g. MD5 gives 16 bytes and 32 hex characters,
      // SHA2_512 gives 64 bytes and 128 characters.
      return GetBytesAsHexString(GetHashFromString(tType, sString));
    }


    /// <summary>
    /// Get hash as hex-string from the specified file.
    /// </summary>
    /// <param name="sFileName">File to process.</param>
    /// <param name="tType">Hash generation type</param>
    /// <returns>Hash as hex-string</returns>
    public string GetHashStringFromFile(string sFileName, HASH_TYPE tType)
    {
      return GetBytesAsHexString(GetHashFromFile(tType, sFileName));
    }


    /// <summary>
    /// Get hash from string.
    /// </summary>
    /// <param name="tType">Hash generation type</param>
    /// <param name="sString">Text to process</param>
    /// <returns>Hash as byte array</returns>
    private byte[] GetHashFromString(HASH_TYPE tType, string sString)
    {
      // Stays null for a HASH_TYPE value outside the handled ones, which the caller turns into "".
      byte[] baBytes = null;
      byte[] baTextBytes = null;

      try
      {
        if (tType == HASH_TYPE.HTP_MD5)
        {
          MD5 tCryptMD5 = MD5.Create();

          // Text is hashed as UTF-8, so "ä" contributes the two bytes C3 A4.
          baTextBytes = GetStringBytes(sString);
          baBytes = tCryptMD5.ComputeHash(baTextBytes);
        }
        else if (tType == HASH_TYPE.HTP_SHA1)
        {
          SHA1 tCryptSHA1 = SHA1.Create();

          baTextBytes = GetStringBytes(sString);
          baBytes = tCryptSHA1.ComputeHash(baTextBytes);
        }
        else if (tType == HASH_TYPE.HTP_SHA2_256)
        {
          SHA256 tCryptSHA = SHA256.Create();

          baTextBytes = GetStringBytes(sString);
          baBytes = tCryptSHA.ComputeHash(baTextBytes);
        }
        else if (tType == HASH_TYPE.HTP_SHA2_384)
        {
          SHA384 tCryptSHA = SHA384.Create();

          baTextBytes = GetStringBytes(sString);
          baBytes = tCryptSHA.ComputeHash(baTextBytes);
        }
        else if (tType == HASH_TYPE.HTP_SHA2_512)
        {
          SHA512 tCryptSHA = SHA512.Create();

          baTextBytes = GetStringBytes(sString);
          baBytes = tCryptSHA.ComputeHash(baTextBytes);
        }
      }
      catch (Exception)
      {
        // Something unexpected has happened
      }

      return baBytes;
    }


    /// <summary>
    /// Get hash from passed file.
    /// </summary>
    /// <param name="tType">Hash generation type</param>
    /// <param name="sFileName">File to process</param>
    /// <returns>Hash as byte array</returns>
    private byte[] GetHashFromFile(HASH_TYPE tType, string sFileName)
    {
      // If the file cannot be opened, GetStream returns null and the hash call fails. The catch
      // turns that into a null result.
      FileStream tStream = null;
      byte[] baBytes = null;

      try
      {
        if (tType == HASH_TYPE.HTP_MD5)
        {
          MD5 tCryptMD5 = MD5.Create();

          tStream = GetStream(sFileName);
          baBytes = tCryptMD5.ComputeHash(tStream);
        }
        else if (tType == HASH_TYPE.HTP_SHA1)
        {
          SHA1 tCryptSHA1 = SHA1.Create();

          tStream = GetStream(sFileName);
          baBytes = tCryptSHA1.ComputeHash(tStream);
        }
        else if (tType == HASH_TYPE.HTP_SHA2_256)
        {
          SHA256 tCryptSHA = SHA256.Create();

          tStream = GetStream(sFileName);
          baBytes = tCryptSHA.ComputeHash(tStream);
        }
        else if (tType == HASH_TYPE.HTP_SHA2_384)
        {
          SHA384 tCryptSHA = SHA384.Create();

          tStream = GetStream(sFileName);
          baBytes = tCryptSHA.ComputeHash(tStream);
        }
        else if (tType == HASH_TYPE.HTP_SHA2_512)
        {
          SHA512 tCryptSHA = SHA512.Create();

          tStream = GetStream(sFileName);
          baBytes = tCryptSHA.ComputeHash(tStream);
        }
      }
      catch (Exception)
      {
        // Something unexpected has happened
      }
      finally
      {
        // Closed also when reading fails partway.
        if (tStream != null) tStream.Close();
      }

      return baBytes;
    }


    /// <summary>
    /// Convert string to an array of UTF-8 encoded bytes.
    /// </summary>
    /// <param name="sString">Text  to process</param>
    /// <returns>UTF-8 encoded byte array</returns>
    private byte[] GetStringBytes(string sString)
    {
      try
      {
        // A null string yields an empty array, so it hashes like an empty string.
        return Encoding.UTF8.GetBytes(sString);
      }
      catch (Exception)
      {
        return new byte[0];
      }
    }


    /// <summary>
    /// Convert array of bytes to hex-string.
    /// </summary>
    /// <param name="baInput">Byte array to convert</param>
    /// <returns>String of hex-values</returns>
    private string GetBytesAsHexString(byte[] baInput)
    {
      StringBuilder tStringBuilder = new StringBuilder();

      // Null means hashing failed or the type was not handled.
      if (baInput == null)
      {
        return "";
      }

      for (int i = 0; i < baInput.Length; i++)
      {
        // Lower-case, two digits per byte, e.g. byte 10 becomes "0a".
        tStringBuilder.Append(baInput[i].ToString("x2"));
      }

      return tStringBuilder.ToString();
    }


    /// <summary>
    /// Get file stream.
    /// </summary>
    /// <param name="sFileName">File name</param>
    /// <returns>FileStream</returns>
    private FileStream GetStream(string sFileName)
    {
      try
      {
        // Any open error, such as a missing file or denied access, gives null instead of throwing.
        return File.OpenRead(sFileName);
      }
      catch (Exception)
      {
        return null;
      }
    }
  }
}
