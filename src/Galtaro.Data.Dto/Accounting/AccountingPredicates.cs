using System.Linq.Expressions;

namespace Galtaro.Data.Dto.Accounting
{
    // use `var readyToSend = AccountingPredicates.ReadyToSendFor<TEntityColumn>().Compile();` when you have an entity to evaluate, e.g. an actual `TEntityColumn` instance variable
    // use `var predicate = AccountingPredicates.ReadyToSendFor<TEntityColumn>();` inside IQueryable.Where clauses or other types of queries that could be transposed to queries, i.e. EF.
    public static class AccountingPredicates
    {
        public static readonly Expression<Func<IAccounting, bool>> ReadyToSend =
            a => a.SendToAccounting
                 && a.AccountingStatusId != 2
                 && a.AccountingId == null;

        /// <summary>
        /// Rebuilds the shared rule as a plain lambda over T, so query providers such as EF get
        /// member access on T rather than an invoked IAccounting expression they may not translate.
        /// </summary>
        public static Expression<Func<T, bool>> ReadyToSendFor<T>() where T : IAccounting
        {
            // The name is reused only so the expression reads the same.
            var param = Expression.Parameter(typeof(T), ReadyToSend.Parameters[0].Name);

            var body = new ParameterRewriter(ReadyToSend.Parameters[0], param)
                .Visit(ReadyToSend.Body);

            return Expression.Lambda<Func<T, bool>>(body, param);
        }

        private sealed class ParameterRewriter : ExpressionVisitor
        {
            private readonly ParameterExpression _from;
            private readonly ParameterExpression _to;

            public ParameterRewriter(ParameterExpression from, ParameterExpression to)
            {
                _from = from;
                _to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                // Matched by reference, not name; any other parameter passes through unchanged.
                return node == _from ? _to : base.VisitParameter(node);
            }
        }
    }
}
