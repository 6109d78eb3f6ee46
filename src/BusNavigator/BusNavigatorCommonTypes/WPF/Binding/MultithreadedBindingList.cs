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
                // Post queues the event without waiting, so handlers run later on the captured
                // thread, possibly after further changes.
                this.synchronizationContext.Post(new SendOrPostCallback(_ => BaseAddingNew(e)), null);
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
                // Each change is queued separately and keeps its own event args.
                this.synchronizationContext.Post(new SendOrPostCallback(_ => BaseListChanged(e)), null);
            }
        }

        private void BaseListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
        }
    }
}
