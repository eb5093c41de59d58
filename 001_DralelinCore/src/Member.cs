using System;
using System.Linq.Expressions;
using System.Reflection;
using Dralelin.Core;

namespace Dralelin.Core
{
    /// <summary>
    /// Wraps a reflected MemberInfo so it can be passed around as a string name, a MemberInfo or a
    /// MethodInfo.
    /// </summary>
    public class Member
    {
        public MemberInfo Info { get; private set; }

        public Member(MemberExpression expression)
        {
            Info = expression.Member;
        }

        public Member(MemberInfo info)
        {
            Info = info;
        }

        /// <summary>
        /// Direct casts: these throw InvalidCastException when Info is a different kind of member,
        /// and return null when Info is null.
        /// </summary>
        public PropertyInfo AsProperty()
        {
            return (PropertyInfo)Info;
        }

        public FieldInfo AsField()
        {
            return (FieldInfo)Info;
        }

        public MethodInfo AsMethod()
        {
            return (MethodInfo)Info;
        }

        public override string ToString()
        {
            return Info.Name;
        }

        // cast to string is name
        // it is usefull for WPF.. BindingAdapter might create Member objects from regular strings..
        // dynamically created bindings will fail if you require your parameter to be Member (strongly typed). 
        // but will just use a string if supported.
        public static implicit operator string(Member member)
        {
            // Unlike the MemberInfo and MethodInfo conversions, a null Member here throws instead
            // of giving null.
            return member.ToString();
        }

        public static implicit operator MemberInfo(Member member)
        {
            return ((member == null) ? null : member.Info);
        }

        // allow auto-casting to methodinfo
        public static implicit operator MethodInfo (Member member)
        {
            // A non-null Member wrapping a property or field throws InvalidCastException here.
            return ((member == null) ? null : member.AsMethod());
        }

        public static implicit operator Member (MemberInfo memberInfo)
        {
            // Never returns null: a null MemberInfo yields a Member whose Info is null.
            return new Member(memberInfo);
        }

        static public Member Of(Expression<Action> methodCall)
        {
            return ExpressionMember.AsMethod(methodCall);
        }

        static public Member Of<T>(Expression<Action<T>> methodCall)
        {
            return ExpressionMember.AsMethod(methodCall);
        }

        static public Member Of(Expression<Func<object>> member)
        {
            return ExpressionMember.AsMemberOrMethod(member);
        }

        static public Member Of<T>(Expression<Func<T, object>> member)
        {
            return ExpressionMember.AsMemberOrMethod(member);
        }
    }
}
