/*
 * Exercises AlertingSettingsService, which stores monitoring, bandwidth and security alerts,
 * through create, read, save, toggle and remove calls. Each test first empties every alert kind
 * with RemoveAll. It then builds alerts through the Monitoring, Bandwidth and Security helpers,
 * which save an alert with no Id and look it up again by name to learn the Id the service gave it.
 * The assertions read alerts back either one at a time by Id or as per-kind lists from GetAlerts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Models;
using Xunit;

namespace LANDETRO.WebMonitor.UI.Services.Tests
{
    /// <summary>
    /// Tests in the "BackEnd" collection share one fixture, and xUnit runs them one after another.
    /// Stored alerts persist from one test to the next, so each test clears them before it starts.
    /// </summary>
    [Collection("BackEnd")]
    public class AlertingTests
    {
        /// <summary>
        /// xUnit creates a new test class object for every test, so each test gets its own service
        /// instance.
        /// </summary>
        private readonly AlertingSettingsService service = new AlertingSettingsService();

        private void RemoveAll()
        {
            // Walks every AlertType value, so all kinds are emptied and not only the ones a given
            // test uses.
            foreach (AlertType type in Enum.GetValues(typeof(AlertType)))
            {
                // ToList takes the complete list before the first removal, so the loop never walks
                // a sequence that its own removals change.
                foreach (var alert in service.GetAlerts(type).ToList())
                {
                    service.RemoveAlert(alert.Id);
                }
            }
        }

        /// <summary>
        /// Single throws unless exactly one alert of that kind has the name. Each helper call
        /// within a test therefore needs a name not yet used for that kind, which is why the looped
        /// tests build their names from the case data.
        /// </summary>
        private int Id(AlertType type, string name)
        {
            return service.GetAlerts(type).Single(a => a.Name == name).Id;
        }

        private int Monitoring(string name, MonitoringAlertTrigger trigger)
        {
            // No Id is set, so the save is expected to add a new alert; the read-back test checks
            // the threshold of 7.
            service.UpdateMonitoringAlert(new MonitoringAlert { Name = name, MonitoringAlertTrigger = trigger, Threshold = 7, Active = true });
            return Id(AlertType.Monitoring, name);
        }

        private BandwidthAlert Bandwidth(string name, BandwidthAlertFilter filter, long threshold = 5, BandwidthAlertThresholdType unit = BandwidthAlertThresholdType.MB,
            BandwidthAlertTrigger trigger = BandwidthAlertTrigger.Downloads)
        {
            // ContentTypes starts as an empty array rather than null; the content-type test
            // replaces it before it saves again.
            var alert = new BandwidthAlert
                {
                    Name = name, BandwidthAlertFilter = filter, Threshold = threshold, BandwidthAlertThresholdType = unit,
                    BandwidthAlertTrigger = trigger, ContentTypes = new string[0]
                };
            service.UpdateBandwidthAlert(alert);
            // Returns the alert as stored, so callers see the values after the service's own
            // conversions, such as the MB to GB threshold reading checked below.
            return service.GetBandwidthAlert(Id(AlertType.Bandwidth, name));
        }

        private SecurityAlert Security(string name, bool ap, bool av, bool tt)
        {
            // The three bool arguments set TriggerForAP, TriggerForAV and TriggerForTT in that
            // order; the read-back test checks the threshold of 4.
            service.UpdateSecurityAlert(new SecurityAlert { Name = name, Active = true, TriggerForAP = ap, TriggerForAV = av, TriggerForTT = tt, Threshold = 4 });
            return service.GetSecurityAlert(Id(AlertType.Security, name));
        }

        [Fact]
        public void AlertsAreListedByKindAndSortedByName()
        {
            RemoveAll();
            Monitoring("m2", MonitoringAlertTrigger.Blocks);
            Monitoring("m1", MonitoringAlertTrigger.SitesAccessed);
            Monitoring("m3", MonitoringAlertTrigger.WarningsBypassed);
            Bandwidth("b3", BandwidthAlertFilter.NoFilter);
            Bandwidth("b1", BandwidthAlertFilter.Categories);
            Bandwidth("b2", BandwidthAlertFilter.ContentType);
            Security("s1", true, false, false);

            // The names were added out of order (m2, m1, m3 and b3, b1, b2). Equal sequences show
            // that GetAlerts sorts each kind by name and keeps the kinds apart.
            Assert.Equal(new[] { "m1", "m2", "m3" }, service.GetAlerts(AlertType.Monitoring).Select(a => a.Name));
            Assert.Equal(new[] { "b1", "b2", "b3" }, service.GetAlerts(AlertType.Bandwidth).Select(a => a.Name));
            Assert.Equal(new[] { "s1" }, service.GetAlerts(AlertType.Security).Select(a => a.Name));
            // The cast produces a kind the service does not accept, and GetAlerts is expected to
            // reject it rather than return an empty list.
            Assert.Throws<ArgumentOutOfRangeException>(() => service.GetAlerts((AlertType)9));
        }

        [Fact]
        public void StateOtherNamesAndRemoveActOnTheStoredAlert()
        {
            RemoveAll();
            var one = Monitoring("one", MonitoringAlertTrigger.Blocks);
            Monitoring("two", MonitoringAlertTrigger.Blocks);

            // SetAlertState returns true while the alert exists; further down it returns false
            // once the alert has been removed.
            Assert.True(service.SetAlertState(one, false));
            Assert.False(service.GetAlerts(AlertType.Monitoring).Single(a => a.Id == one).Active);
            // GetOtherAlertNames leaves out the alert with the given Id. Passing -1, which matches
            // no alert, returns every name, and OrderBy is needed because the order of that list
            // is not asserted.
            Assert.Equal(new[] { "two" }, service.GetOtherAlertNames(one));
            Assert.Equal(new[] { "one", "two" }, service.GetOtherAlertNames(-1).OrderBy(n => n));

            Assert.True(service.RemoveAlert(one));
            // A second remove of the same Id returns false instead of throwing.
            Assert.False(service.RemoveAlert(one));
            Assert.False(service.SetAlertState(one, true));
            Assert.Equal(new[] { "two" }, service.GetAlerts(AlertType.Monitoring).Select(a => a.Name));
        }

        [Fact]
        public void MonitoringAlertIsCreatedReadAndSavedWithTheThresholdOfItsTrigger()
        {
            RemoveAll();
            var id = Monitoring("watch", MonitoringAlertTrigger.Blocks);
            var alert = service.GetMonitoringAlert(id);
            // 7L rather than 7: the values are boxed into objects, so a long Threshold only equals
            // a long literal.
            Assert.Equal(new object[] { "watch", true, MonitoringAlertTrigger.Blocks, 7L }, new object[] { alert.Name, alert.Active, alert.MonitoringAlertTrigger, alert.Threshold });

            alert.MonitoringAlertTrigger = MonitoringAlertTrigger.WarningsBypassed;
            alert.Threshold = 3;
            alert.AlertTimeInterval = AlertTimeInterval.Week;
            alert.Categories = new[] { "News", "Games" };
            alert.NotifyEntities = new[] { "admin@corp.local" };
            alert.NotifyUser = true;
            alert.NotifyUserMessage = "stop";
            // Saving an alert that already has an Id is expected to update it in place; the next
            // checks show the kind still holds exactly one alert with the same Id.
            Assert.True(service.UpdateMonitoringAlert(alert));

            var saved = service.GetMonitoringAlert(id);
            Assert.Equal(id, service.GetAlerts(AlertType.Monitoring).Single().Id);
            Assert.Equal(new object[] { MonitoringAlertTrigger.WarningsBypassed, 3L, AlertTimeInterval.Week, true, "stop" },
                new object[] { saved.MonitoringAlertTrigger, saved.Threshold, saved.AlertTimeInterval, saved.NotifyUser, saved.NotifyUserMessage });
            // Categories and notify lists are compared element by element, so their order must
            // survive the round trip.
            Assert.Equal(alert.Categories, saved.Categories);
            Assert.Equal(alert.NotifyEntities, saved.NotifyEntities);
        }

        [Fact]
        public void BandwidthAlertIsCreatedReadAndSaved()
        {
            RemoveAll();
            var alert = Bandwidth("traffic", BandwidthAlertFilter.NoFilter);
            // Switches an existing alert from NoFilter to Categories, checking that the stored
            // filter and its category list change together.
            alert.BandwidthAlertFilter = BandwidthAlertFilter.Categories;
            alert.Categories = new[] { "Streaming" };
            alert.BandwidthAlertType = BandwidthAlertType.PerUser;
            alert.AlertTimeInterval = AlertTimeInterval.Hour;
            alert.Active = true;
            Assert.True(service.UpdateBandwidthAlert(alert));

            var saved = service.GetBandwidthAlert(alert.Id);
            Assert.Equal(new object[] { "traffic", true, BandwidthAlertFilter.Categories, BandwidthAlertType.PerUser, AlertTimeInterval.Hour },
                new object[] { saved.Name, saved.Active, saved.BandwidthAlertFilter, saved.BandwidthAlertType, saved.AlertTimeInterval });
            Assert.Equal(new[] { "Streaming" }, saved.Categories);
            Assert.Equal(alert.Id, service.GetAlerts(AlertType.Bandwidth).Single().Id);
        }

        [Fact]
        public void BandwidthThresholdIsConvertedBetweenMbAndGbAndTheTriggerIsReadBack()
        {
            RemoveAll();
            // Each tuple holds the input threshold, input unit, trigger, expected threshold and
            // expected unit. 1536 MB is 1.5 GB and is expected back unchanged in MB, while 2048 MB
            // is exactly 2 GB and is expected back as 2 GB. In these cases the reading switches to
            // GB only when the MB amount is a whole number of gigabytes.
            var cases = new[]
                {
                    Tuple.Create(5L, BandwidthAlertThresholdType.MB, BandwidthAlertTrigger.Uploads, 5L, BandwidthAlertThresholdType.MB),
                    Tuple.Create(2L, BandwidthAlertThresholdType.GB, BandwidthAlertTrigger.Downloads, 2L, BandwidthAlertThresholdType.GB),
                    Tuple.Create(1536L, BandwidthAlertThresholdType.MB, BandwidthAlertTrigger.TotalBandwidth, 1536L, BandwidthAlertThresholdType.MB),
                    Tuple.Create(2048L, BandwidthAlertThresholdType.MB, BandwidthAlertTrigger.TotalBandwidth, 2L, BandwidthAlertThresholdType.GB)
                };
            foreach (var c in cases)
            {
                // The names use the input threshold, which differs in every case, so Id's lookup
                // by name finds one alert each time; RemoveAll is not called between cases, so all
                // four stay stored.
                var saved = Bandwidth("t" + c.Item1, BandwidthAlertFilter.NoFilter, c.Item1, c.Item2, c.Item3);
                Assert.Equal(Tuple.Create(c.Item3, c.Item4, c.Item5), Tuple.Create(saved.BandwidthAlertTrigger, saved.Threshold, saved.BandwidthAlertThresholdType));
            }
        }

        [Fact]
        public void SecurityAlertIsCreatedReadAndSaved()
        {
            RemoveAll();
            var alert = Security("threats", true, false, false);
            Assert.Equal(new object[] { "threats", true, 4L }, new object[] { alert.Name, alert.Active, alert.Threshold });

            alert.Threshold = 9;
            alert.AlertTimeInterval = AlertTimeInterval.Week;
            alert.NotifyEntities = new[] { "sec@corp.local" };
            Assert.True(service.UpdateSecurityAlert(alert));

            var saved = service.GetSecurityAlert(alert.Id);
            Assert.Equal(new object[] { 9L, AlertTimeInterval.Week, true }, new object[] { saved.Threshold, saved.AlertTimeInterval, saved.TriggerForAP });
            Assert.Equal(alert.NotifyEntities, saved.NotifyEntities);
            Assert.Equal(alert.Id, service.GetAlerts(AlertType.Security).Single().Id);
        }

        [Fact]
        public void SecurityTriggersAreKeptAsTypeFlags()
        {
            RemoveAll();
            // The cases cover two flags set, one flag set and no flag set; names such as
            // "True,False,True" come from the flags themselves and are unique.
            var cases = new[] { new[] { true, false, true }, new[] { false, true, true }, new[] { false, false, true }, new[] { false, false, false } };
            foreach (var c in cases)
            {
                var saved = Security(string.Join(",", c), c[0], c[1], c[2]);
                Assert.Equal(c, new[] { saved.TriggerForAP, saved.TriggerForAV, saved.TriggerForTT });
            }
        }

        [Fact]
        public void ContentTypesComeFromTheFileCatalogueAndRoundTripThroughBandwidthAlerts()
        {
            RemoveAll();
            // ContentTypes is a sequence of id and name pairs. It is expected to match
            // filetypes.csv row by row, with the id parsed from column 2 and the name taken from
            // column 3, in file order.
            var types = service.ContentTypes.ToList();
            Assert.Equal(BackEnd.Data.Rows("filetypes.csv").Select(r => new KeyValuePair<int, string>(int.Parse(r[2]), r[3])), types);

            var alert = Bandwidth("media", BandwidthAlertFilter.ContentType);
            // Stores the last name before the first, the reverse of catalogue order, so an equal
            // read-back shows the service keeps the given order and does not re-sort by catalogue.
            alert.ContentTypes = new[] { types.Last().Value, types.First().Value };
            service.UpdateBandwidthAlert(alert);
            Assert.Equal(alert.ContentTypes, service.GetBandwidthAlert(alert.Id).ContentTypes);
        }
    }
}
