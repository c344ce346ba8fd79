/*
 * Checks engine status texts, licence and update state, auto-update settings, start-up task alerts
 * and the enum converters against the shared back end. The status service and the auto-update
 * service are separate instances, yet a setting saved through one changes the text read from the
 * other, so the state lives outside these objects. Several tests save a setting first and then
 * read the texts the services derive from it, so the order of calls inside a test matters.
 */
using System;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Converters;
using LANDETRO.WebMonitor.UI.Services.Models;
using Xunit;
using Contract = LANDETRO.WebMonitor.UI.Services.EngineStatus;

namespace LANDETRO.WebMonitor.UI.Services.Tests
{
    /// <summary>
    /// The BackEnd collection makes xUnit run this class one test at a time alongside the other
    /// classes in that collection, since they all read and change the same back-end state.
    /// </summary>
    [Collection("BackEnd")]
    public class EngineTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so these fields are new every time,
        /// while anything they write to the back end stays for later tests.
        /// </summary>
        private readonly EngineStatusService engines = new EngineStatusService();
        private readonly AutoUpdateSettingsService autoUpdate = new AutoUpdateSettingsService();

        [Fact]
        public void GeneralStatusTextFollowsTheEngineAndItsAutoUpdateSetting()
        {
            // The general status text is built from the engine state plus the auto-update setting:
            // disabled gives "Off. Automatic updates off.", and enabled with interval 30 appends
            // that 30 as it stands.
            autoUpdate.SetAutoUpdateSettings(new EngineData { EngineType = EngineType.Kaspersky, Enabled = false });
            Assert.Equal("Off. Automatic updates off.", engines.GetEngineStatusString(EngineStatusType.KasperskyGeneralStatus));
            // CheckInterval only appears in the text when updates are enabled; in the disabled
            // case above it is left at its default and does not show.
            autoUpdate.SetAutoUpdateSettings(new EngineData { EngineType = EngineType.Kaspersky, Enabled = true, CheckInterval = 30 });
            Assert.Equal("Off. Automatic updates on, checked every 30.", engines.GetEngineStatusString(EngineStatusType.KasperskyGeneralStatus));
        }

        [Fact]
        public void EveryEngineIsNotLicensedAndDoesNotUpdate()
        {
            // Only the licence-status members report not licensed; a general-status member, as
            // checked next, reports false.
            var licence = new[] { EngineStatusType.BitDefenderLicenceStatus, EngineStatusType.KasperskyLicenceStatus, EngineStatusType.VipreLicenceStatus, EngineStatusType.BrightCloudLicenceStatus, EngineStatusType.AntiPhishingLicenseStatus };
            Assert.All(licence, t => Assert.True(engines.GetIsEngineNotLicensed(t)));
            Assert.False(engines.GetIsEngineNotLicensed(EngineStatusType.VipreGeneralStatus));

            // Starting an update changes nothing visible: for every engine type the status stays
            // Off and the update text read before the start equals the one read after it.
            foreach (EngineType type in Enum.GetValues(typeof(EngineType)))
            {
                var update = engines.GetEngineUpdateStatus(type);
                engines.StartUpdateForEngine(type);
                Assert.Equal(Models.EngineStatus.Off, engines.GetEngineStatus(type));
                Assert.Equal(update, engines.GetEngineUpdateStatus(type));
            }
            // This engine's update text names a category database, unlike the signature text other
            // engines show.
            Assert.Equal("Category database not downloaded", engines.GetEngineUpdateStatus(EngineType.BrightCloud));
        }

        [Fact]
        public void AutoUpdateSettingsAreReadWithTheStatusTextsAndSaved()
        {
            // An engine not changed elsewhere in this class reads back with its defaults: enabled,
            // interval 60, and status texts filled in by the service that match what the status
            // service builds for those values.
            var data = autoUpdate.GetAutoUpdateSettings(EngineType.StreamingMedia);
            Assert.True(data.Enabled);
            Assert.Equal(60, data.CheckInterval);
            Assert.Equal("Off. Automatic updates on, checked every 60.", data.GeneralStatus);
            Assert.Equal("Not Licensed.", data.LicenseStatus);
            Assert.Equal("Signatures not downloaded", data.UpdateStatus);

            // Saving returns true, and the read-back holds the stored values with texts recomputed
            // from them: disabled gives the updates-off text even though an interval of 15 was
            // stored.
            Assert.True(autoUpdate.SetAutoUpdateSettings(new EngineData { EngineType = EngineType.BrightCloud, Enabled = false, CheckInterval = 15, NotifySuccessfullUpdates = true }));
            data = autoUpdate.GetAutoUpdateSettings(EngineType.BrightCloud);
            Assert.Equal(new object[] { EngineType.BrightCloud, false, 15, true, "Off. Automatic updates off.", "Not Licensed." },
                         new object[] { data.EngineType, data.Enabled, data.CheckInterval, data.NotifySuccessfullUpdates, data.GeneralStatus, data.LicenseStatus });
        }

        [Fact]
        public void StartUpTaskAlertsAreListedByPriorityAndDismissed()
        {
            // Alerts come back ordered by priority, each with an id, a display name and a relative
            // URL.
            var alerts = new StartupTasksAlertService();
            var list = alerts.GetStartUpTasksAlertList().ToList();
            Assert.Equal(new[] { "licence", "database", "policies", "notifications" }, list.Select(a => a.Id));
            Assert.Equal("Configure the database", list[1].Name);
            Assert.Equal("settings/database", list[1].Url);

            // Dismissing by id removes only that alert, and the remaining ones keep their order.
            alerts.DismissStartUpTaskAlert("policies");
            Assert.Equal(new[] { "licence", "database", "notifications" }, alerts.GetStartUpTasksAlertList().Select(a => a.Id));
        }

        [Fact]
        public void ConvertersMapEveryEngineTypeAndStatusByName()
        {
            // Every converter maps by member name, so each EngineType needs a member of the same
            // name in the target enum; the status-type converter gives a general member starting
            // with the engine name, or with the second argument true a licence member, whose
            // spelling is Licence or License depending on the engine.
            foreach (EngineType type in Enum.GetValues(typeof(EngineType)))
            {
                Assert.Equal(type.ToString(), type.ToEngineType().ToString());
                Assert.Equal(type.ToString(), AutoUpdateSettingsServiceConverter.ToEngineType(type).ToString());
                var general = AutoUpdateSettingsServiceConverter.ToEngineStatusType(type).ToString();
                var licence = AutoUpdateSettingsServiceConverter.ToEngineStatusType(type, true).ToString();
                Assert.StartsWith(type.ToString(), general);
                Assert.Matches(type + "Licen[cs]eStatus", licence);
                Assert.DoesNotContain("Licen", general);
            }
            foreach (EngineStatusType type in Enum.GetValues(typeof(EngineStatusType)))
            {
                Assert.Equal(type.ToString(), type.ToEngineStatusType().ToString());
            }
            // Contract.EngineStatus is the service-contract enum; it converts to the model enum by
            // matching member names.
            foreach (Contract.EngineStatus status in Enum.GetValues(typeof(Contract.EngineStatus)))
            {
                Assert.Equal(status.ToString(), status.ToEngineStatus().ToString());
            }
            // Values the converters do not map are refused with ArgumentOutOfRangeException
            // instead of being passed through as a cast.
            Assert.Throws<ArgumentOutOfRangeException>(() => ((EngineType)9).ToEngineType());
            Assert.Throws<ArgumentOutOfRangeException>(() => ((EngineStatusType)11).ToEngineStatusType());
            Assert.Throws<ArgumentOutOfRangeException>(() => ((Contract.EngineStatus)3).ToEngineStatus());
            Assert.Throws<ArgumentOutOfRangeException>(() => AutoUpdateSettingsServiceConverter.ToEngineStatusType((EngineType)9));
        }
    }
}
