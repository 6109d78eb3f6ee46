/*
 * Checks that every BusNavigatorServiceProvider instance and the static GetService share one
 * registry. An add, lookup, count or removal made through one provider is seen through the other.
 * A second add for a type that is already taken fails and keeps the first instance, and null
 * arguments throw ArgumentNullException.
 */
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes;
using Xunit;

namespace BusNavigator.Tests.CommonTypes
{
    /// <summary>
    /// The collection name groups these tests with the others that touch the same registry, so
    /// xUnit does not run them in parallel.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class ServiceRegistryTests
    {
        private interface IGreeter { }
        private class Greeter : IGreeter { }

        [Fact]
        public void RegistryIsSharedByEveryProvider()
        {
            var first = new BusNavigatorServiceProvider();
            var second = new BusNavigatorServiceProvider();
            first.RemoveAllServices();
            var greeter = new Greeter();

            Assert.Null(BusNavigatorServiceProvider.GetService<IGreeter>());
            Assert.True(first.TryAddService(greeter, typeof(IGreeter)));
            Assert.False(second.TryAddService(new Greeter(), typeof(IGreeter)));
            Assert.Same(greeter, second.TryGetService(typeof(IGreeter)));
            Assert.Same(greeter, BusNavigatorServiceProvider.GetService<IGreeter>());
            Assert.Equal(1, second.GetNumServices());
            Assert.True(second.TryRemoveService(typeof(IGreeter)));
            Assert.False(first.TryRemoveService(typeof(IGreeter)));
            first.TryAddService(greeter, typeof(IGreeter));
            second.RemoveAllServices();
            Assert.Equal(0, first.GetNumServices());
            Assert.Throws<ArgumentNullException>(() => first.TryGetService(null));
            Assert.Throws<ArgumentNullException>(() => first.TryAddService(null, typeof(IGreeter)));
        }
    }
}
