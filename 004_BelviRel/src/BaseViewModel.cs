/*
 * Base class for view models that notify bindings of property changes. A change is raised either
 * with a name string or with a lambda such as () => Name, whose member name is read from the
 * expression tree.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace BelviRel
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged<TProperty>(Expression<Func<TProperty>> property)
        {
            var LambdaExpression = property as LambdaExpression;
            MemberExpression memberExpression;
            // A Convert node wraps the member access when the property value must be converted to
            // TProperty, so the member is taken from its operand. Any other body shape makes the
            // cast throw InvalidCastException.
            if (LambdaExpression.Body is UnaryExpression)
            {
                UnaryExpression operand = (UnaryExpression)LambdaExpression.Body;
                memberExpression = (MemberExpression)operand.Operand;
            }
            else
                memberExpression = (MemberExpression)LambdaExpression.Body;
            RaisePropertyChanged(memberExpression.Member.Name);
        }
    }
}
