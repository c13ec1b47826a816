/*
 * Holds a connection negotiation reply: protocol version, connection id, and each offered
 * transport with the transfer formats it supports. Both lists start empty rather than null.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Messaging;

public class NegotiateResultDto
{
	public int NegotiateVersion { get; set; }
	public string ConnectionId { get; set; } = string.Empty;
	public List<AvailableTransportDto> AvailableTransports { get; set; } = [];

	public class AvailableTransportDto
	{
		public string Transport { get; set; } = string.Empty;
		public List<string> TransferFormats { get; set; } = [];
	}
}
