/*
 * Tests three pieces of common code. FeatureInfoCommon answers each feature check by calling the
 * IBusNavigatorFeatureAvailability found in the shared service registry, and answers permissively
 * when none is registered; a stub records the forwarded calls so their order can be compared. The
 * layout-generation validator is probed at the edges of its size range, on macro text and on
 * paths. Two host messages are checked for the module numbers, code, dialog format, severity and
 * parameters they carry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using torneTec.BusNavigator.Automation.Internal;
using torneTec.BusNavigator.BusNavigatorCommonTypes;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Messages;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services.LayoutGenerationService;
using torneTec.BusNavigator.Data.Model.Bus.Enums;
using torneTec.Common.MessageHandler;
using Xunit;

namespace BusNavigator.Tests.CommonTypes
{
    /// <summary>
    /// Shares the collection with the registry tests because the stub is registered in the same
    /// process-wide registry.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class FeatureInfoCommonTests
    {
        /// <summary>
        /// Stub service: each member routed through Say appends a label to Calls and returns false,
        /// so a forwarded check yields false while the fallback answer is true.
        /// </summary>
        private class Availability : IBusNavigatorFeatureAvailability
        {
            public readonly List<string> Calls = new List<string>();
            private bool Say(string call) { Calls.Add(call); return false; }
            public bool CheckFeaturePlatformLayout(object p, BusType b) => Say("Layout " + b);
            public void CheckFeatureStart(bool s) => Say("Start " + s);
            public void CheckFeatureEnd(bool s) => Say("End " + s);
            /// <summary>
            /// Sets both flags false without calling Say, which is why this overload does not show
            /// up in Calls.
            /// </summary>
            public void CheckFeatureEnd(bool a, bool b, ref bool supported, ref bool license) { supported = false; license = false; }
            /// <summary>
            /// Negates Say, so this is the one check that returns true when forwarded, which tells
            /// it apart from the fallback false.
            /// </summary>
            public bool IsScalexioPlatform(object p) => !Say("Platform");
            public bool CheckFeatureExperimentalMessages(object p, BusType b, short major, short minor) => Say($"Experimental {major}.{minor}");
            public bool CheckFeaturePlatformLogging(IBnBusConfiguration c, BusType b) => Say("Logging");
            public bool CheckFeaturePlatformLoggingAtSystemLevel(IBnBusConfiguration c, BusType b) => Say("LoggingSystem");
            public bool CheckFeaturePlatformMonitoring(IBnBusConfiguration c, BusType b) => Say("Monitoring");
            public bool CheckFeaturePlatformMonitoringAtSystemLevel(IBnBusConfiguration c, BusType b) => Say("MonitoringSystem");
            public bool CheckFeaturePlatformReplay(IBnBusConfiguration c, BusType b) => Say("Replay");
            public bool CheckFeaturePlatformReplayAtSystemLevel(IBnBusConfiguration c, BusType b) => Say("ReplaySystem");
            public bool RTMonitoringOptionsSupported() => Say("RT");
            public bool CheckFeatureAddLogging(IBnBusConfiguration c, BusType b) => Say("AddLogging");
            public bool CheckFeatureAddMonitor(IBnBusConfiguration c, BusType b) => Say("AddMonitor");
            public bool CheckFeatureAddReplay(IBnBusConfiguration c, BusType b) => Say("AddReplay");
            public bool CheckFeatureAddFilter(IBnBusConfiguration c, BusType b) => Say("AddFilter");
            public bool CheckFeatureAddExperimentalMessage(IBnBusConfiguration c, BusType b) => Say("AddExperimental");
            public bool CheckFeatureActivateExperimentalMessage(IBnBusConfiguration c, BusType b) => Say("ActivateExperimental");
        }

        /// <summary>
        /// Lazy sequence of the fifteen bool checks; Assert.All enumerates it in order, which fixes
        /// the order of the first fifteen labels in Calls.
        /// </summary>
        private static IEnumerable<bool> AllChecks(FeatureInfoCommon f)
        {
            yield return f.CheckFeaturePlatformLayout(null, BusType.LIN);
            yield return f.CheckFeatureExperimentalMessages(null, BusType.CAN, 2, 1);
            yield return f.CheckFeaturePlatformLogging(null, BusType.CAN);
            yield return f.CheckFeaturePlatformLoggingAtSystemLevel(null, BusType.CAN);
            yield return f.CheckFeaturePlatformMonitoring(null, BusType.CAN);
            yield return f.CheckFeaturePlatformMonitoringAtSystemLevel(null, BusType.CAN);
            yield return f.CheckFeaturePlatformReplay(null, BusType.CAN);
            yield return f.CheckFeaturePlatformReplayAtSystemLevel(null, BusType.CAN);
            yield return f.RTMonitoringOptionsSupported();
            yield return f.CheckFeatureAddLogging(null, BusType.CAN);
            yield return f.CheckFeatureAddMonitor(null, BusType.CAN);
            yield return f.CheckFeatureAddReplay(null, BusType.CAN);
            yield return f.CheckFeatureAddFilter(null, BusType.CAN);
            yield return f.CheckFeatureAddExperimentalMessage(null, BusType.CAN);
            yield return f.CheckFeatureActivateExperimentalMessage(null, BusType.CAN);
        }

        [Fact]
        public void ForwardsToTheRegisteredServiceElseFailsOpen()
        {
            var registry = new BusNavigatorServiceProvider();
            // Empties the shared registry so the first half sees no service, whatever earlier
            // tests left behind.
            registry.RemoveAllServices();
            var feature = new FeatureInfoCommon();
            bool supported = true, license = true;

            Assert.All(AllChecks(feature), Assert.True);
            Assert.False(feature.IsScalexioPlatform(null));
            feature.CheckFeatureStart(true);
            // With no service the ref flags keep their true start values.
            feature.CheckFeatureEnd(true, true, ref supported, ref license);
            Assert.True(supported && license);

            var service = new Availability();
            // The feature object was created before this registration and still forwards
            // afterwards, so it looks the service up when called, not only when constructed.
            registry.TryAddService(service, typeof(IBusNavigatorFeatureAvailability));
            try
            {
                Assert.All(AllChecks(feature), Assert.False);
                Assert.True(feature.IsScalexioPlatform(null));
                feature.CheckFeatureStart(true);
                // CheckFeatureStart and the one-argument CheckFeatureEnd return nothing, so only
                // the recorded labels show they were forwarded.
                feature.CheckFeatureEnd(false);
                feature.CheckFeatureEnd(true, true, ref supported, ref license);
                Assert.False(supported || license);
                // Expected order: the fifteen checks in AllChecks order, then Platform, Start and
                // End; the start call from the first half is absent because no service was
                // registered then.
                Assert.Equal(new[] { "Layout LIN", "Experimental 2.1", "Logging", "LoggingSystem", "Monitoring", "MonitoringSystem", "Replay",
                    "ReplaySystem", "RT", "AddLogging", "AddMonitor", "AddReplay", "AddFilter", "AddExperimental", "ActivateExperimental",
                    "Platform", "Start True", "End False" }, service.Calls);
            }
            finally
            {
                // Runs even when an assertion fails, so the stub does not leak into later tests of
                // the collection.
                registry.RemoveAllServices();
            }
        }
    }

    public class LayoutGenerationSettingsValidatorTests
    {
        [Fact]
        public void SizeMacroAndPath()
        {
            var validator = new LayoutGenerationSettingsValidator();
            // Both bounds are inclusive: 9 is out, 10 and 5000 are in, and 5001 is out; an
            // in-range value sets the error text to empty.
            Assert.True(validator.IsMinHeightNotInRange(9, out string error));
            Assert.Equal("The width and the height must lie between 10 and 5000.", error);
            Assert.False(validator.IsMinHeightNotInRange(10, out error));
            Assert.Equal("", error);
            Assert.False(validator.IsMinWidthInNotRange(5000, out _));
            Assert.True(validator.IsMinWidthInNotRange(5001, out error));
            Assert.NotEmpty(error);

            // Whitespace-only macro text counts as empty.
            Assert.True(validator.IsMacroFieldEmpty(" "));
            Assert.False(validator.IsMacroFieldEmpty("$(Name)"));
            Assert.True(validator.IsInvalidCharacterInMacroField("a<b"));
            Assert.False(validator.IsInvalidCharacterInMacroField("layout_1"));

            // An empty path and an existing directory are accepted; a new GUID-named directory
            // under the temp folder does not exist and is rejected.
            Assert.True(validator.IsPathValid(""));
            Assert.True(validator.IsPathValid(Path.GetTempPath()));
            Assert.False(validator.IsPathValid(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
        }
    }

    public class HostMessageTests
    {
        [Fact]
        public void DecodingMessagesFillTheHostMessage()
        {
            var notDecodable = new IDS_SIGNAL_NOT_DECODABLE("Speed", "Raster1", "bad length");
            // The tuple compares six header fields at once; the three constructor arguments come
            // back as Parameters in the same order.
            Assert.Equal(("BusNavigatorCommonTypes", 71, 550, 1, DialogFormat.SERIAL, Severity.CRITICAL),
                (notDecodable.ModuleName, notDecodable.MainModuleNumber, notDecodable.SubModuleNumber, notDecodable.MessageCode, notDecodable.DialogFormat, notDecodable.Severity));
            Assert.Equal(new[] { "Speed", "Raster1", "bad length" }, notDecodable.Parameters);

            var rawOnly = new IDS_ONLY_RAW_PDU_DECODING_POSSIBLE("text");
            // Shares both module numbers with the first message but has code 2 and an OK-only
            // dialog.
            Assert.Equal((71, 550, 2, DialogFormat.OK_ONLY), (rawOnly.MainModuleNumber, rawOnly.SubModuleNumber, rawOnly.MessageCode, rawOnly.DialogFormat));
            Assert.Equal(new[] { "text" }, rawOnly.Parameters);
        }
    }
}
