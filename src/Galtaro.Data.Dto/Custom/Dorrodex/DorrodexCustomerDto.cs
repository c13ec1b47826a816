/*
 * Immutable records carrying one customer's data: names, address, contact details, last install
 * and service dates, balance, services with a total price, available dates, membership flag and
 * future appointments. They only hold values, and the list and string members default to empty
 * rather than null.
 */
namespace Galtaro.Data.Dto.Custom.Dorrodex;

public sealed record DorrodexCustomerDto
{
	public Guid ObfuscatedId { get; init; }
	public string Name { get; init; } = string.Empty;
	public int CompanyId { get; init; }

	public List<DorrodexCustomerNameDto> CustomerNames { get; init; } = [];

	/// <summary>
	/// Null when no address is set, unlike the string members, which default to empty.
	/// </summary>
	public DorrodexAddressDto? Address { get; init; }

	public string Email { get; init; } = string.Empty;
	public string Mobile { get; init; } = string.Empty;

	public DateOnly? LastInstallDate { get; init; }
	public DateOnly? LastServiceDate { get; init; }

	public decimal BalanceDue { get; init; }

	public List<DorrodexServiceDto> Services { get; init; } = [];

	/// <summary>
	/// Stored as given; nothing here sums the prices in Services, so the builder keeps the two
	/// consistent.
	/// </summary>
	public decimal TotalServicesPrice { get; init; }

	public List<DateOnly> AvailableDates { get; init; } = [];

	public bool HasActiveMembership { get; init; }

	public List<DorrodexAppointmentDto> FutureAppointments { get; init; } = [];
}

public sealed record DorrodexCustomerNameDto
{
	public string? FirstName { get; init; }
	public string? LastName { get; init; }
}

public sealed record DorrodexAddressDto
{
	public string Street { get; init; } = string.Empty;
	/// <summary>
	/// The only optional address part; the other parts default to empty strings.
	/// </summary>
	public string? SubStreet { get; init; }
	public string City { get; init; } = string.Empty;
	public string State { get; init; } = string.Empty;
	public string PostalCode { get; init; } = string.Empty;
}
