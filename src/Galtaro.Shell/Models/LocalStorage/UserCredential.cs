/*
 * A stored login: email, tokens, refresh expiry, creation time, login flag.
 */
namespace Galtaro.Shell.Models.LocalStorage;

public record UserCredential(
    string Email,
    string AuthToken,
    string RefreshToken,
    DateTimeOffset RefreshExpiryDate,
    DateTime CreateDate,
    bool IsLoggedIn);
