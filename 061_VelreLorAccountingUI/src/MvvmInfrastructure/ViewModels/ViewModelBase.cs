// The MVVM infrastructure's view model base (written from its callers in 061): property change notification.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace VelreLor.MvvmInfrastructure.ViewModels
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a setter can call this with no
        /// argument.
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Takes the name from a lambda such as () =&gt; Total, so renaming the property keeps the
        /// notification in step with it.
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var member = propertyExpression.Body as MemberExpression;
            // Any body other than a member access, such as a method call, throws
            // ArgumentException.
            if (member == null)
                throw new ArgumentException("The expression must name a property.", "propertyExpression");
            RaisePropertyChanged(member.Member.Name);
        }
    }
}
