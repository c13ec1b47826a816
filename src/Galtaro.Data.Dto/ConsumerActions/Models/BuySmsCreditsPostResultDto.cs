/*
 * Reports the outcome of a credit purchase; IsSuccessful and Message stay settable after creation,
 * while the order, total and credit fields are init-only.
 */
namespace Galtaro.Data.Dto.ConsumerActions.Models;

public record BuySmsCreditsPostResultDto
{
    public bool IsSuccessful
    {
        get; set;
    }

    public string Message
    {
        get; set;
    } = string.Empty;

    public int OrderId
    {
        get;
        init;
    }

    public decimal Total
    {
        get;
        init;
    }

    public int CreditsAdded
    {
        get;
        init;
    }

    public bool CreditsApplied
    {
        get;
        init;
    }
}
