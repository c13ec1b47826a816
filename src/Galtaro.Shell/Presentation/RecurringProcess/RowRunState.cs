/*
 * Names five run states a row can have, Idle through Failed.
 */
namespace Galtaro.Shell.Presentation.RecurringProcess;

public enum RowRunState
{
    Idle,
    Pending,
    Working,
    Success,
    Failed
}
