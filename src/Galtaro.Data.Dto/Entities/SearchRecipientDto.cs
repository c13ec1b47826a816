/*
 * One row pairing an EntityId and FileAs text with a contact's id, text, type id, medium id and
 * opt-in status id, plus Notes. Notes has no initializer, so it starts as null.
 */
namespace Galtaro.Data.Dto.Entities;

public class SearchRecipientDto {
  public int EntityId { get; set; }
  public string FileAs { get; set; } = string.Empty;
  public int ContactId { get; set; }
  public string Contact { get; set; } = string.Empty;
  public int ContactTypeId { get; set; }
  public int ContactMediumId { get; set; }
  public int OptInStatusId { get; set; }
  public string Notes {get;set;}
}
