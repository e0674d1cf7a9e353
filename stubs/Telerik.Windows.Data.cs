// Stand-in for Telerik UI for WPF's filter descriptors: only the members that the project's code
// uses. The real suite replaces it.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

namespace Telerik.Windows.Data
{
    public abstract class FilterDescriptorBase
    {
        /// <summary>
        /// The condition on the row that instance stands for.
        /// </summary>
        public virtual Expression CreateFilterExpression(Expression instance)
        {
            return CreateFilterExpression((ParameterExpression)instance);
        }

        protected abstract Expression CreateFilterExpression(ParameterExpression parameterExpression);
    }

    /// <summary>
    /// This stub has only two operators; Telerik's FilterOperator has many more, such as IsEqualTo
    /// and Contains.
    /// </summary>
    public enum FilterOperator
    {
        IsGreaterThanOrEqualTo,
        IsLessThan
    }

    public class FilterDescriptor : FilterDescriptorBase
    {
        private readonly string _member;
        private readonly FilterOperator _operator;
        private readonly object _value;

        public FilterDescriptor(string member, FilterOperator filterOperator, object value)
        {
            _member = member;
            _operator = filterOperator;
            _value = value;
        }

        protected override Expression CreateFilterExpression(ParameterExpression parameterExpression)
        {
            var member = Expression.PropertyOrField(parameterExpression, _member);
            var value = Expression.Constant(_value, member.Type);
            return _operator == FilterOperator.IsLessThan
                ? Expression.LessThan(member, value)
                : Expression.GreaterThanOrEqual(member, value);
        }
    }

    public enum FilterCompositionLogicalOperator
    {
        And,
        Or
    }

    public class CompositeFilterDescriptor : FilterDescriptorBase
    {
        public CompositeFilterDescriptor()
        {
            FilterDescriptors = new Collection<FilterDescriptorBase>();
        }

        public Collection<FilterDescriptorBase> FilterDescriptors { get; private set; }

        public FilterCompositionLogicalOperator LogicalOperator { get; set; }

        protected override Expression CreateFilterExpression(ParameterExpression parameterExpression)
        {
            Func<Expression, Expression, Expression> join;
            if (LogicalOperator == FilterCompositionLogicalOperator.And) join = Expression.AndAlso;
            else join = Expression.OrElse;
            return FilterDescriptors.Select(descriptor => descriptor.CreateFilterExpression(parameterExpression)).Aggregate(join);
        }
    }
}
