/*
 * Builds a LINQ expression tree that keeps rows whose string property, named by Path, contains
 * Parameter, for use as a Telerik filter descriptor. The filter engine calls
 * CreateFilterExpression with the row parameter, and the protected overload just forwards to the
 * public one. Case sensitivity is fixed at construction, while Path and Parameter can be set
 * afterward and are read each time an expression is built.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Telerik.Windows.Data;

namespace solbeBex.Client.Presentation.TelerikSupport.Controls
{
    public class TextFilterDescriptor : FilterDescriptorBase
    {
        private readonly bool _caseSensitive;
        public TextFilterDescriptor()
        {
        }

        public TextFilterDescriptor(string path, string parameter, bool caseSensitive)
        {
            _caseSensitive = caseSensitive;
            Path = path;
            Parameter = parameter;
        }

        public string Path { get; set; }

        public string Parameter { get; set; }

        /// <summary>
        /// Builds instance.Path.Contains(Parameter). When case-insensitive, both sides are
        /// lowercased, so "Abc" matches "xaBCy". A row whose property is null is filtered out.
        /// Parameter must not be null when case-insensitive, and Path must name a property of the
        /// row type.
        /// </summary>
        public override Expression CreateFilterExpression(Expression instance)
        {
            MethodInfo containsMethod = typeof(string).GetMethod("Contains", new Type[] { typeof(string) });
            // The search text is lowercased once here, when the tree is built, while each row
            // value is lowercased inside the tree, so both sides are compared in the same case.
            ConstantExpression parameterConstant = Expression.Constant((_caseSensitive ? Parameter : Parameter.ToLower()), typeof(string));

            var memberExpression = Expression.Property(instance, Path);
            // AndAlso evaluates this null test first, so Contains or ToLower is never called on a
            // null property value.
            var notNullExpression = Expression.NotEqual(memberExpression, Expression.Constant(null, typeof(string)));

            if (_caseSensitive)
            {
                return Expression.AndAlso(notNullExpression, Expression.Call(memberExpression, containsMethod, parameterConstant));
            }
            else
            {
                MethodInfo toLower = typeof(string).GetMethod("ToLower", new Type[] { });
                MethodCallExpression toLowerExpression = Expression.Call(memberExpression, toLower);
                return Expression.AndAlso(notNullExpression, Expression.Call(toLowerExpression, containsMethod, parameterConstant));
            }
        }

        protected override Expression CreateFilterExpression(ParameterExpression parameterExpression)
        {
            return CreateFilterExpression((Expression)parameterExpression);
        }
    }
}
