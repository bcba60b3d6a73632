using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
using System.Linq.Expressions;

namespace QuestNotesCommon.Model
{
    /// <summary>
    /// Implements the <see cref="INotifyPropertyChanged" /> interface to ease the
    /// development of notifiable and editable structural objects.
    /// Methods are available to easily invoke property changed notification.
    /// </summary>
    public class StructuralObjectBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event for the property
        /// specified in the parameter.
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // The handler is copied to a local first so a subscriber removed on another thread
            // between the check and the call does not cause a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event for the property
        /// specified in the lamda expression
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="propertyExpresssion"></param>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpresssion)
        {
            // The lambda form such as () => Value keeps the name checked at compile time, so
            // renaming the property also updates the notification.
            string propertyName = ExtractPropertyName(propertyExpresssion);
            RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Returns the string value of the property contained in
        /// the <see cref="System.Linq.Expressions.Expression"/>/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="propertyExpresssion"></param>
        /// <returns></returns>
        protected string ExtractPropertyName<T>(Expression<Func<T>> propertyExpresssion)
        {
            // The checks run in order, and each rejects one kind of expression that has no
            // matching instance property on this object.
            if (propertyExpresssion == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }

            // A body like () => Value + 1 is not a member access, so it fails here.
            var memberExpression = propertyExpresssion.Body as MemberExpression;

            if (memberExpression == null)
            {
                throw new ArgumentException(@"The expression is not a 
                member access expression.", "propertyExpression");
            }

            // A field access is a MemberExpression too, and this rejects it.
            var property = memberExpression.Member as System.Reflection.PropertyInfo;
            if (property == null)
            {
                throw new ArgumentException(@"The member access expression 
                    does not access a property.", "propertyExpression");
            }

            // Blocks naming a property of some other type, which would raise a change for a name
            // this object does not have.
            if (!property.DeclaringType.IsAssignableFrom(this.GetType()))
            {
                throw new ArgumentException(@"The referenced property belongs to a 
                    different type.", "propertyExpression");
            }

            // Passing true finds a non-public getter as well, so only a property that is truly
            // set-only fails.
            var getMethod = property.GetGetMethod(true);
            if (getMethod == null)
            {
                throw new ArgumentException(@"The referenced property does not have 
                    a get method.", "propertyExpression");
            }

            if (getMethod.IsStatic)
            {
                throw new ArgumentException(@"The referenced property is a static 
                    property.", "propertyExpression");
            }

            // Only the simple member name is returned, so a nested path like () => A.B reports
            // "B".
            return memberExpression.Member.Name;
        }

    }
}
