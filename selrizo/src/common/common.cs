/*
 * Protobuf enums shared across messages. Each member's OriginalName attribute keeps the proto-side
 * spelling used by the JSON and text formats, while the integer value is what goes on the wire.
 */
namespace common {
  #pragma warning disable 1591, 0612, 3021
  #region Enums
  /// <summary>
  /// Описание {AWAITED_U2S_REQUEST_AUTH}
  /// </summary>
  public enum AuthType {
    /// <summary>
    /// Zero is the proto3 default, so a message with no auth type set reads as None.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("NONE")] None = 0,
    [global::Google.Protobuf.Reflection.OriginalName("DEVICE")] Device = 1,
    [global::Google.Protobuf.Reflection.OriginalName("GAME_CENTER")] GameCenter = 2,
    [global::Google.Protobuf.Reflection.OriginalName("GOOGLE_PLAY")] GooglePlay = 3,
    [global::Google.Protobuf.Reflection.OriginalName("VK")] Vk = 4,
    [global::Google.Protobuf.Reflection.OriginalName("FB")] Fb = 5,
  }

  public enum SortOrder {
    [global::Google.Protobuf.Reflection.OriginalName("ASC")] Asc = 0,
    [global::Google.Protobuf.Reflection.OriginalName("DESC")] Desc = 1,
  }

  /// <summary>
  /// Описание {AWAITED_S2P_KICK_CLIENT}
  /// </summary>
  public enum KickReason {
    /// <summary>
    /// A kick message that carries no reason reads as AnotherSessionLogin, since zero is the
    /// default.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("ANOTHER_SESSION_LOGIN")] AnotherSessionLogin = 0,
    [global::Google.Protobuf.Reflection.OriginalName("BAN")] Ban = 1,
    [global::Google.Protobuf.Reflection.OriginalName("INVALID_VERSION")] InvalidVersion = 2,
    [global::Google.Protobuf.Reflection.OriginalName("LOCK_FOR_MAINTENANCE")] LockForMaintenance = 3,
  }

  /// <summary>
  /// Result code "c" of every reply; OK is the only one the client tests for.
  /// </summary>
  public enum RequestErrorCode {
    /// <summary>
    /// Ok is the only named code, so any other code received stays an unnamed integer cast to this
    /// enum.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("OK")] Ok = 0,
  }

  #endregion
}
