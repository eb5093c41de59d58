using System.Linq.Expressions;
using System.Reflection;

namespace Dralelin.Core
{
    /// <summary>
    /// Reads the member or method that a lambda names, for Member.Of.
    /// </summary>
    public static class ExpressionMember
    {
        public static MethodInfo AsMethod(LambdaExpression aExpression)
        {
            MethodCallExpression call = Unwrap(aExpression.Body) as MethodCallExpression;
            return call == null ? null : call.Method;
        }

        /// <summary>A member access gives its member; a call gives its method. Value types come
        /// wrapped in a conversion to object, which is removed first.</summary>
        public static MemberInfo AsMemberOrMethod(LambdaExpression aExpression)
        {
            Expression body = Unwrap(aExpression.Body);
            MemberExpression member = body as MemberExpression;
            if (member != null)
            {
                return member.Member;
            }
            MethodCallExpression call = body as MethodCallExpression;
            return call == null ? null : call.Method;
        }

        private static Expression Unwrap(Expression aExpression)
        {
            while (aExpression.NodeType == ExpressionType.Convert || aExpression.NodeType == ExpressionType.ConvertChecked)
            {
                aExpression = ((UnaryExpression)aExpression).Operand;
            }
            return aExpression;
        }
    }
}
