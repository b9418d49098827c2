using System;
using System.Linq;

namespace ZaldaNo.Udi.Protocol
{
  /// <summary>
  /// Specifier of UDI address IDs.
  /// </summary>
  public class UdiAddressIdSpecifier
  {
    /// <summary>
    /// Delimiter between "AddressId" and identification value.
    /// </summary>
    private const char Delimiter = ':';

    /// <summary>
    /// Prefix of "AddressId" parameter.
    /// </summary>
    private const string AddressIdPrefix = "AddressId";

    /// <summary>
    /// ID of address.
    /// </summary>
    public string AddressId { get; private set; }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="addressId">ID of address.</param>
    private UdiAddressIdSpecifier(string addressId)
    {
      if (string.IsNullOrEmpty(addressId))
      {
        throw new ArgumentException(@"!string.IsNullOrEmpty(addressId)", "addressId");
      }

      this.AddressId = addressId;
    }

    /// <summary>
    /// Try to convert from the specified character string.
    /// </summary>
    /// <param name="freeConst">Freeconst character string.</param>
    /// <param name="specifier">Specifier.</param>
    /// <returns>When succeeded, true. Otherwise, false.</returns>
    public static bool TryParse(string freeConst, out UdiAddressIdSpecifier specifier)
    {
      // A null input throws instead of returning false. Only a malformed non-null string yields
      // false.
      if (freeConst == null)
      {
        throw new ArgumentNullException("freeConst", @"freeConst != null");
      }

      /* "AddressId:2001012921340001" format. */
      string[] tokens = freeConst.Split(Delimiter);
      // Exactly one colon is allowed, so an ID that contains ':' fails. The prefix match is
      // case-sensitive.
      if ((tokens.Length == 2) && (tokens[0] == AddressIdPrefix))
      {
        string addressId = tokens[1];

        // "AddressId:" splits into the prefix and an empty ID. The constructor rejects that ID
        // with an exception, so no false result is returned.
        specifier = new UdiAddressIdSpecifier(addressId);
        return true;
      }
      else
      {
        specifier = null;
        return false;
      }
    }
  }
}
