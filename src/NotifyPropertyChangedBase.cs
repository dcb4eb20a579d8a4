/*
 * Raises property change notifications, with the property name given either as text or as a lambda
 * such as () => Status. For a lambda, the name is the Name of the member that GetMemberInfo
 * returns; the three name helpers hand back that name for callers that need only the text.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;

namespace GlobaleDefinitionen
{
    [DataContract]
    public class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(PropertyName(property));
        }

        public string PropertyName<T>(Expression<Func<T>> property)
        {
            return property.GetMemberInfo().Name;
        }

        public string GetPropertyname<T>(Expression<Func<T>> property)
        {
            return property.GetMemberInfo().Name;
        }

        public string GetPropertyName<T>(Expression<Func<T, object>> property)
        {
            return property.GetMemberInfo().Name;
        }

        public void OnPropertyChanged(string propName)
        {
            // Without subscribers the event field is null, so nothing is raised.
            if (PropertyChanged == null)
            {
                return;
            }

            PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
    }
}
