namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>One resolve result per <see cref="QboResolveCustomersRequestDto.CustomerIds"/> entry.</summary>
public record QboResolveCustomersResponseDto(IReadOnlyList<QboCustomerResolveResultDto> Results);
