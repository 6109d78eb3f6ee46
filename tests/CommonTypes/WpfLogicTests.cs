/*
 * Tests two WPF helpers without a window. The import/export view model is driven through its
 * commands against a fake dialog model that records exports, help requests and the selection
 * pushed to it. The multithreaded binding list is created on a single-threaded loop context, and
 * the test checks that its events run on that thread even when the list is changed from the test
 * thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Binding;
using torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.DialogModel;
using torneTec.BusNavigator.BusNavigatorCommonTypes.WPF.Dialogs.ImportExport.ViewModel;
using Xunit;

namespace BusNavigator.Tests.CommonTypes
{
    public class ImportExportViewModelTests
    {
        /// <summary>
        /// The fake hands out items b (selected), a and c (selected) and counts Export calls, which
        /// succeed only when ExportSucceeds is set. It also stores each selection it is told, keyed
        /// by item id.
        /// </summary>
        private class Model : IDialogModel
        {
            public readonly Dictionary<object, bool> Selected = new Dictionary<object, bool>();
            public bool ExportSucceeds, HelpShown;
            public int Exports;
            public string DialogTitle => null;
            public bool IsExportButtonVisible => true;
            public bool IsImportButtonVisible => false;
            public string ItemsTitle => "Frames";
            public string OptionsTitle => null;
            public bool OverwriteIfExists { get; set; }
            public bool Export() { Exports++; return ExportSucceeds; }
            public IList<SelectableItemViewModel> GetViewModelItems() => new[] { Item("b", true), Item("a", false), Item("c", true) };
            public void SetSelected(object itemGuid, bool selected) => Selected[itemGuid] = selected;
            public void ShowHelp() => HelpShown = true;
            private static SelectableItemViewModel Item(string name, bool selected) => new SelectableItemViewModel(new ItemModel("id-" + name, name, null), selected);
        }

        [Fact]
        public void SelectsExportsImportsCancelsAndHelps()
        {
            var model = new Model { OverwriteIfExists = true };
            var vm = new ImportExportViewModel(model);
            var items = vm.SelectableItems;
            // The view model orders items by name and selects the first row.
            Assert.Equal("a,b,c", string.Join(",", items.Select(i => i.ItemModel.Name)));
            Assert.Same(items[0], vm.SelectedItem);
            // Null titles from the model fall back to "Import/Export" and "Options"; the other
            // titles and OverwriteIfExists pass through unchanged.
            Assert.Equal(("Import/Export", "Frames", "Options", true, false, true), (vm.DialogTitle, vm.ItemsTitle, vm.OptionsTitle, vm.ExportButtonVisibility, vm.ImportButtonVisibility, vm.OverwriteIfExists));

            vm.DeselectAllCommand.Execute(null);
            // With nothing selected, neither export nor import can run.
            Assert.False(vm.ExportCommand.CanExecute(null) || vm.ImportCommand.CanExecute(null));
            vm.SelectAllCommand.Execute(null);
            Assert.True(items.All(i => i.IsSelected) && vm.ExportCommand.CanExecute(null));

            // The grid rows are a (cleared) and b (selected). This mixed pair becomes all
            // selected, a fully selected pair becomes all cleared, and c, outside the rows, is
            // untouched.
            items[0].IsSelected = false;
            var gridRows = new ObservableCollection<object> { items[0], items[1] };
            vm.InvertSelectionCommand.Execute(gridRows);
            Assert.True(items[0].IsSelected && items[1].IsSelected);
            vm.InvertSelectionCommand.Execute(gridRows);
            Assert.Equal(new[] { false, false, true }, items.Select(i => i.IsSelected));
            // An argument that is not a row collection changes nothing.
            vm.InvertSelectionCommand.Execute("not rows");
            Assert.Equal(new[] { false, false, true }, items.Select(i => i.IsSelected));

            vm.OverwriteIfExists = false;
            // Export pushes OverwriteIfExists and each item's selection to the model before
            // calling it. A failed export leaves DialogResult null.
            vm.ExportCommand.Execute(null);
            Assert.Equal((1, (bool?)null, false), (model.Exports, vm.DialogResult, model.OverwriteIfExists));
            Assert.Equal(new Dictionary<object, bool> { ["id-a"] = false, ["id-b"] = false, ["id-c"] = true }, model.Selected);
            model.ExportSucceeds = true;
            vm.ExportCommand.Execute(null);
            Assert.True(vm.DialogResult);

            // A fresh view model gets fresh items from the model, so only a is newly selected
            // here.
            var importing = new ImportExportViewModel(model);
            importing.SelectableItems[0].IsSelected = true;
            importing.OverwriteIfExists = true;
            importing.ImportCommand.Execute(null);
            // Import closes with true and pushes the option and the selection, but it never calls
            // Export, whose count stays at two.
            Assert.Equal((true, true, 2), (importing.DialogResult, model.OverwriteIfExists, model.Exports));
            Assert.True(model.Selected["id-a"]);

            var cancelled = new ImportExportViewModel(model);
            // Cancel closes with false, and Help is forwarded to the model.
            cancelled.CancelCommand.Execute(null);
            Assert.False(cancelled.DialogResult);
            cancelled.HelpCommand.Execute(null);
            Assert.True(model.HelpShown);
        }
    }

    public class MultithreadedBindingListTests
    {
        /// <summary>
        /// Runs posted and sent callbacks one at a time, in order, on one background thread that
        /// uses this context as its own.
        /// </summary>
        private sealed class LoopContext : SynchronizationContext, IDisposable
        {
            private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
            public readonly Thread Thread;
            public LoopContext()
            {
                Thread = new Thread(() => { SetSynchronizationContext(this); foreach (var a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
                Thread.Start();
            }
            public override void Post(SendOrPostCallback d, object state) => work.Add(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                // A send from the loop thread runs inline, because queuing it would leave the
                // thread waiting on itself.
                if (Thread.CurrentThread == Thread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    // The finally block releases the sender even when the callback throws.
                    work.Add(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }
            /// <summary>
            /// Completing the queue ends the loop, and the thread then exits.
            /// </summary>
            public void Dispose() => work.CompleteAdding();
        }

        public class Item { public string Name; }

        [Fact]
        public void RaisesEventsOnTheCreatingThreadsContext()
        {
            using (var context = new LoopContext())
            {
                MultithreadedBindingList<Item> list = null;
                // The list is built on the loop thread, so it captures the loop context.
                context.Send(_ => list = new MultithreadedBindingList<Item>(new List<Item>()), null);
                var threads = new List<Thread>();
                list.ListChanged += (s, e) => threads.Add(Thread.CurrentThread);
                // Handlers record the thread they run on; AddingNew also supplies the object that
                // AddNew returns.
                list.AddingNew += (s, e) => { threads.Add(Thread.CurrentThread); e.NewObject = new Item { Name = "supplied" }; };

                // Both changes come from the test thread, not the loop thread.
                list.Add(new Item { Name = "x" });
                var added = list.AddNew();
                // An empty Send queues behind every event posted so far, so by the time it returns
                // all handlers have run.
                context.Send(_ => { }, null);

                Assert.Equal("supplied", added.Name);
                Assert.Equal(2, list.Count);
                Assert.NotEmpty(threads);
                Assert.All(threads, t => Assert.Same(context.Thread, t));

                // Two removals in a row on the list's own thread: each event sees the list as it
                // was right after that removal.
                var countsAtEvent = new List<int>();
                list.ListChanged += (s, e) => countsAtEvent.Add(list.Count);
                // Starting from two items, the removals leave one item and then none.
                context.Send(_ => { list.RemoveAt(0); list.RemoveAt(0); }, null);
                // Flushes any events posted by the removals before the counts are checked.
                context.Send(_ => { }, null);
                Assert.Equal(new[] { 1, 0 }, countsAtEvent);
            }
        }
    }
}
