namespace questnotesWebSite.Extend
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;

    /// <summary>
    /// MVVM用拡張メソッドです。
    /// </summary>
    public static class MvvmExtensions
    {
        /// <summary>
        /// プロパティ変更ハンドラに対して、プロパティ名をExpressionを使って出力し通知を行います。
        /// </summary>
        /// <param name="handler">対象のハンドラ。</param>
        /// <param name="sender">送信元オブジェクト。</param>
        /// <param name="expression">プロパティ名。</param>
        public static void Raise(this PropertyChangedEventHandler handler, object sender, Expression<Func<object>> expression)
        {
            // With no subscribers the expression is not inspected at all, so a bad expression only
            // throws when someone is listening.
            if (handler != null)
            {
                if (expression.NodeType != ExpressionType.Lambda)
                {
                    throw new ArgumentException("Value must be a lamda expression", "expression");
                }

                // A property of a value type is wrapped in a Convert node because Func<object>
                // boxes it, so the operand of that node is taken as the member access.
                var body = expression.Body;
                if (body.NodeType == ExpressionType.Convert)
                {
                    body = ((UnaryExpression)body).Operand;
                }

                var memberExpression = body as MemberExpression;
                if (memberExpression == null)
                {
                    throw new ArgumentException("‘x’ should be a member expression");
                }

                // Only the member name is used; the owning object in the expression is ignored, so
                // sender decides who is reported.
                var propertyName = memberExpression.Member.Name;
                handler(sender, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
