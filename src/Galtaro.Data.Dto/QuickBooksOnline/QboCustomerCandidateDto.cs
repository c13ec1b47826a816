/*
 * Records pairing one QuickBooks Online customer's details with a read-only list of proposed
 * Galtaro customers, each carrying a match rank.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCustomerUnmatchedDto(
	string QboCustomerId,
	string QboDisplayName,
	string? QboFullyQualifiedName,
	string? QboCompanyName,
	bool QboCustomerActive,
	string? QboAddress,
	string? QboEmail,
	string? QboPhone,
	IReadOnlyList<QboCustomerGaltaroCandidateDto> Candidates);

/// <summary>
/// Contact fields default to null, so a candidate can be built from id, name and rank alone.
/// </summary>
public record QboCustomerGaltaroCandidateDto(
	int CustomerId,
	string CustomerName,
	QboCustomerMatchRank Rank,
	string? GaltaroPhone = null,
	string? GaltaroEmail = null,
	string? GaltaroAddress = null);
