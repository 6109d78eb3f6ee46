using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Binding
{
    public class MultithreadedBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// The field initializer captures the context of the constructing thread. Build the list on
        /// the UI thread so events are raised there.
        /// </summary>
        private readonly SynchronizationContext? synchronizationContext = SynchronizationContext.Current;

        public MultithreadedBindingList(IList<T> sourceList)
            : base(sourceList)
        {
        }

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            // With no captured context, events are raised synchronously on whichever thread
            // changed the list.
            if (this.synchronizationContext == null)
            {
                BaseAddingNew(e);
            }
            else
            {
                // Send waits for the handlers on the captured thread, because AddNew reads the
                // object a handler supplies right after this returns.
                this.synchronizationContext.Send(new SendOrPostCallback(_ => BaseAddingNew(e)), null);
            }
        }

        private void BaseAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (this.synchronizationContext == null)
            {
                BaseListChanged(e);
            }
            else
            {
                // Send waits for the handlers on the captured thread, so each change is seen while
                // the list still matches its event args.
                this.synchronizationContext.Send(new SendOrPostCallback(_ => BaseListChanged(e)), null);
            }
        }

        private void BaseListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
        }
    }
}
