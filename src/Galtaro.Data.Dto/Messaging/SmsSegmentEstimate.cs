/*
 * Estimated SMS size: character and segment counts, encoding, and a string of Unicode characters.
 */
namespace Galtaro.Data.Dto.Messaging;

public sealed record SmsSegmentEstimate(int Characters, int Segments, SmsEncoding Encoding, string UnicodeCharacters);
