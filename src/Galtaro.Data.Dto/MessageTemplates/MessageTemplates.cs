/*
 * Immutable positional records, each bundling the values for one kind of message; records compare
 * by value, so two instances with equal fields are equal.
 */
using System;

namespace Galtaro.Data.Dto.MessageTemplates;


/// <summary>
/// Only the first four values are required; the end time and the remaining fields default to null
/// when omitted.
/// </summary>
public record AppointmentReminderFields(
    string ContactName,
    string CompanyName,
    DateTimeOffset AppointmentStart,
    string Address,
    DateTimeOffset? AppointmentEnd = null,
    string? EmployeeName = null,
    string? EventType = null,
    string? FirstName = null,
    string? CompanyPhone = null
);

public record ConsumerAccountLinkFields(
    string ContactName,
    string CompanyName,
    string AccountLink
);

public record ConsumerOptInFields(
    string ContactName,
    string CompanyName,
    string OptInLink
);
