/*
 * Converts alert settings between the UI models (Alert, MonitoringAlert, BandwidthAlert,
 * SecurityAlert) and the ActionAlertSettings records of a WCF alerting settings service. Each
 * public method creates its own client, opens it, makes one service call and closes it; on any
 * exception it aborts the client and rethrows, so no channel outlives a call. Get methods map a
 * received record into a UI model through paired private Convert helpers, and Update methods build
 * a full ActionAlertSettings from the UI model and send it with UpdateActionAlert. Content type
 * ids and names are translated through the ContentTypes property, which loads them once from a
 * policy settings service into a static cache.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Linq;
using LANDETRO.WebMonitor.UI.Common.Extensions;
using LANDETRO.WebMonitor.UI.Services.AlertingSettings;
using LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services
{
    /// <summary>
    /// The class keeps no instance fields, so all instances share one state: the static content
    /// type cache below.
    /// </summary>
    public class AlertingSettingsService
    {
        /// <summary>
        /// Null until the first successful read of ContentTypes, then shared by every instance;
        /// nothing in this class resets it, so later changes on the policy service are not seen.
        /// </summary>
        private static IEnumerable<KeyValuePair<int, string>> contentTypes = null;

        public IEnumerable<KeyValuePair<int, string>> ContentTypes
        {
            get
            {
                // If the fetch below throws, the field stays null and the next read tries again.
                // An empty reply stores an empty sequence, which is not null, so that result is
                // not fetched again.
                if (contentTypes == null)
                {
                    var proxy = new PolicySettings.PolicySettingsServiceClient();
                    try
                    {
                        proxy.Open();

                        // A null reply is treated as no categories, so the projection below never
                        // runs over null.
                        IEnumerable<PolicySettings.FileTypeCategory> contentCategories = proxy.GetScanningFileCategories() ?? Enumerable.Empty<PolicySettings.FileTypeCategory>();

                        // The channel is closed before projecting, because the projection only
                        // reads data already received.
                        proxy.Close();

                        // Flattens every category into (file type ID, name) pairs; categories
                        // whose FileTypes is null or empty add nothing. Example: categories {1
                        // "a", 2 "b"} and {} give (1,"a"), (2,"b"). SelectMany is lazy, so the
                        // cached value is a query over the received data that reruns on each
                        // enumeration without calling the service again.
                        contentTypes =  contentCategories.SelectMany(ftc =>
                            !ftc.FileTypes.IsNullOrEmpty() ?
                            ftc.FileTypes.Select(ft => new
                            KeyValuePair<int, string>(ft.ID, ft.Name)) :
                            Enumerable.Empty<KeyValuePair<int, string>>());
                    }
                    catch (Exception)
                    {
                        // Abort rather than Close, because closing a faulted channel can throw
                        // again; the bare throw keeps the original exception and stack trace for
                        // the caller.
                        proxy.Abort();
                        throw;
                    }
                }

                return contentTypes;
            }
        }

        /// <summary>
        /// Removes an action alert settings.
        /// </summary>
        /// <param name="alertId">The alert id.</param>
        /// <returns>
        ///   <b>true</b> if the alert was deleted, <b>false</b> otherwise.
        /// </returns>
        /// <exception cref="FaultException{GeneralFault}"></exception>
        /// <exception cref="FaultException"></exception>
        /// <exception cref="CommunicationException"></exception>
        /// <exception cref="TimeoutException"></exception>
        public bool RemoveAlert(int alertId)
        {
            // A new client for every call, so this method opens its own channel and never reuses
            // one from another method.
            var client = new AlertingSettingsServiceClient();

            try
            {
                // Open, call and Close run in this order inside try, so a failure at any step
                // reaches the catch, which aborts the channel.
                client.Open();
                var result = client.RemoveActionAlert(alertId);
                client.Close();

                return result;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Enable/Disable an action alert.
        /// </summary>
        /// <param name="alertId">The alert id.</param>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns>
        ///   <b>true</b> if the alert was modified, <b>false</b> otherwise.
        /// </returns>
        /// <exception cref="FaultException{GeneralFault}"></exception>
        /// <exception cref="FaultException"></exception>
        /// <exception cref="CommunicationException"></exception>
        /// <exception cref="TimeoutException"></exception>
        public bool SetAlertState(int alertId, bool enabled)
        {
            // Same open, call, close and abort-on-failure sequence as RemoveAlert; the bool is the
            // service reply, passed through unchanged.
            var client = new AlertingSettingsServiceClient();

            try
            {
                client.Open();
                var result = client.SetActionAlertState(alertId, enabled);
                client.Close();

                return result;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets a list of the action alerts.
        /// </summary>
        /// <param name="alertType">The alert type (security, monitoring, bandwidth).</param>
        /// <returns>
        /// A list of <see cref="Alert" />.
        /// </returns>
        /// <exception cref="FaultException{GeneralFault}"></exception>
        /// <exception cref="FaultException"></exception>
        /// <exception cref="CommunicationException"></exception>
        /// <exception cref="TimeoutException"></exception>
        public IEnumerable<Alert> GetAlerts(AlertType alertType)
        {
            var client = new AlertingSettingsServiceClient();

            try
            {
                client.Open();
                // All alerts of every type are fetched, and the type filter runs on the client
                // side below.
                var result = (client.GetActionAlertsSettings() ?? Enumerable.Empty<ActionAlertSettings>());
                client.Close();

                // An AlertType value not matched by these cases throws ArgumentOutOfRangeException
                // inside try; the catch then aborts the already closed client and rethrows.
                switch (alertType)
                {
                    case AlertType.Monitoring:
                        // Monitoring covers three service types, the same three that
                        // ConvertMonitoringTrigger accepts.
                        result = result.Where(a => a.AlertType == ActionAlertType.AccessedCategoriesAlertSettings ||
                            a.AlertType == ActionAlertType.BlockedCategoriesAlertSettings ||
                            a.AlertType == ActionAlertType.WarnedAndProceededAnywayAlertSettings);
                        break;
                    case AlertType.Bandwidth:
                        // Bandwidth covers the three service types that ConvertBandwidthFilter
                        // accepts.
                        result = result.Where(a => a.AlertType == ActionAlertType.BandwithAlertSettings ||
                            a.AlertType == ActionAlertType.BandwithCategoriesAlertSettings ||
                            a.AlertType == ActionAlertType.BandwithContentTypesAlertSettings);
                        break;
                    case AlertType.Security:
                        result = result.Where(a => a.AlertType == ActionAlertType.SecurityAlertSettings);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Sorted by name and mapped to Alert. Where and Select are lazy, so filtering and
                // mapping run when the caller enumerates, after this method has returned and
                // outside its try block.
                return result.OrderBy(a => a.Name).Select(a =>
                {
                    return new Alert()
                    {
                        Active = a.Enabled,
                        Id = a.Id,
                        Name = a.Name
                    };
                });
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the other alert names.
        /// </summary>
        /// <param name="alertId">The alert id.<b>-1</b> for not excluding any alert_</param>
        /// <returns>A list of alert names.</returns>
        public IEnumerable<string> GetOtherAlertNames(int alertId)
        {
            var proxy = new AlertingSettingsServiceClient();
            try
            {
                proxy.Open();
                IEnumerable<ActionAlertSettings> alerts = proxy.GetActionAlertsSettings() ?? Enumerable.Empty<ActionAlertSettings>();
                proxy.Close();

                // Names come from alerts of every type; the predicate matches only the alert whose
                // Id equals alertId. The result is lazy and is built from the already received
                // list.
                return alerts.Exclude(a => a.Id == alertId).Select(a => a.Name);
            }
            catch (Exception)
            {
                proxy.Abort();
                throw;
            }
        
        }

        /// <summary>
        /// Gets a monitoring alert.
        /// </summary>
        /// <param name="alertId">The alert id.</param>
        /// <returns>
        /// A <see cref="MonitoringAlert" />.
        /// </returns>
        public MonitoringAlert GetMonitoringAlert(int alertId)
        {
            var proxy = new AlertingSettingsServiceClient();

            try
            {
                proxy.Open();
                // A null reply becomes a default ActionAlertSettings, so the mapping below reads
                // default field values instead of dereferencing null.
                var retrievedAlert = proxy.GetActionAlert(alertId) ?? new ActionAlertSettings();
                proxy.Close();

                // ConvertMonitoringTrigger throws for any AlertType other than the three
                // monitoring types, so an id of a bandwidth or security alert ends in
                // ArgumentOutOfRangeException.
                var alert = new MonitoringAlert
                    {
                        Id = retrievedAlert.Id,
                        Name = retrievedAlert.Name,
                        Active = retrievedAlert.Enabled,
                        AlertTimeInterval = ConvertTimeInterval(retrievedAlert.TimeIntervalType),
                        Categories = retrievedAlert.Categories ?? Enumerable.Empty<string>(),
                        MonitoringAlertTrigger =
                            ConvertMonitoringTrigger(retrievedAlert.AlertType),
                        NotifyEntities = retrievedAlert.AlertEmailAddresses ?? Enumerable.Empty<string>(),
                        NotifyUser = retrievedAlert.AlertUser,
                        NotifyUserMessage = retrievedAlert.AlertUserMessage ?? string.Empty
                    };

                // The threshold comes only from the count field that matches the trigger; the
                // other counts are ignored and a null count gives 0. Example: trigger Blocks with
                // BlockedCount 5 gives Threshold 5.
                switch (alert.MonitoringAlertTrigger)
                {
                    case MonitoringAlertTrigger.SitesAccessed:
                        alert.Threshold = retrievedAlert.AccessedCount.HasValue ? retrievedAlert.AccessedCount.Value : 0;
                        break;
                    case MonitoringAlertTrigger.Blocks:
                        alert.Threshold = retrievedAlert.BlockedCount.HasValue ? retrievedAlert.BlockedCount.Value : 0;
                        break;
                    case MonitoringAlertTrigger.WarningsBypassed:
                        alert.Threshold = retrievedAlert.WarnedAndProceededAnywayCount.HasValue ? retrievedAlert.WarnedAndProceededAnywayCount.Value : 0;
                        break;
                }

                return alert;
            }
            catch (Exception)
            {
                proxy.Abort();
                throw;
            }
        }

        /// <summary>
        /// Updates a monitoring alert.
        /// </summary>
        /// <param name="monitoringAlert">The monitoring alert.</param>
        /// <returns><b>true</b> if the monitoring alert was updated, <b>false</b> otherwise.</returns>
        public bool UpdateMonitoringAlert(MonitoringAlert monitoringAlert)
        {
            var proxy = new AlertingSettingsServiceClient();
            try
            {
                // The record is built before Open, so a mapping exception (such as an unknown
                // interval or trigger) reaches the catch without a channel having been opened.
                var settingsAlert = new ActionAlertSettings
                    {
                        Id = monitoringAlert.Id,
                        Name = monitoringAlert.Name,
                        Enabled = monitoringAlert.Active,
                        TimeIntervalType = ConvertTimeInterval(monitoringAlert.AlertTimeInterval),
                        Categories =
                            monitoringAlert.Categories != null ? monitoringAlert.Categories.ToList() : new List<string>(),
                        AlertType = ConvertMonitoringTrigger(monitoringAlert.MonitoringAlertTrigger),
                        AlertEmailAddresses =
                            monitoringAlert.NotifyEntities != null ? monitoringAlert.NotifyEntities.ToList() : new List<string>(),
                        AlertUser = monitoringAlert.NotifyUser,
                        AlertUserMessage = monitoringAlert.NotifyUserMessage ?? string.Empty,
                        AccessedCount = monitoringAlert.MonitoringAlertTrigger==MonitoringAlertTrigger.SitesAccessed?monitoringAlert.Threshold:0,
                        BlockedCount = monitoringAlert.MonitoringAlertTrigger==MonitoringAlertTrigger.Blocks?monitoringAlert.Threshold:0,
                        WarnedAndProceededAnywayCount = monitoringAlert.MonitoringAlertTrigger==MonitoringAlertTrigger.WarningsBypassed?monitoringAlert.Threshold:0,
                        MonitoringType = AlertMonitoringType.PerUser,
                        ExcludedUsers = new List<UserEntity>(),
                        ContentTypes = new List<ContentType>()
                    };

                // The record is sent whole: MonitoringType is fixed to PerUser, and ExcludedUsers
                // and ContentTypes go as empty lists.
                proxy.Open();

                bool result = proxy.UpdateActionAlert(settingsAlert);

                proxy.Close();

                return result;
            }
            catch (Exception)
            {
                proxy.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets a bandwidth alert.
        /// </summary>
        /// <param name="alertId">The alert id.</param>
        /// <returns>
        /// A <see cref="BandwidthAlert" />.
        /// </returns>
        public BandwidthAlert GetBandwidthAlert(int alertId)
        {
            var proxy = new AlertingSettingsServiceClient();
            try
            {
                proxy.Open();
                // As in GetMonitoringAlert, a null reply becomes a default record before mapping.
                var retrievedAlert = proxy.GetActionAlert(alertId) ?? new ActionAlertSettings();
                proxy.Close();

                // The threshold type starts as MB and may change to GB below. The trigger is
                // chosen by which byte field of Bandwidth has a value. Content type ids are mapped
                // to names through ContentTypes, whose first read may call the policy service; an
                // id with no match gives an empty string. That Select is lazy, so the lookups run
                // when the caller enumerates ContentTypes.
                var alert = new BandwidthAlert
                {
                    Id = retrievedAlert.Id,
                    Name = retrievedAlert.Name,
                    Active = retrievedAlert.Enabled,
                    AlertTimeInterval = ConvertTimeInterval(retrievedAlert.TimeIntervalType),
                    BandwidthAlertFilter = ConvertBandwidthFilter(retrievedAlert.AlertType),
                    BandwidthAlertThresholdType = BandwidthAlertThresholdType.MB,
                    BandwidthAlertTrigger = ConvertBandwidthTrigger(retrievedAlert.Bandwidth),
                    BandwidthAlertType = ConvertBandwidthAlertType(retrievedAlert.MonitoringType),
                    Categories = retrievedAlert.Categories ?? Enumerable.Empty<string>(),
                    ContentTypes = retrievedAlert.ContentTypes.IsNullOrEmpty() ?
                        Enumerable.Empty<string>() :
                        retrievedAlert.ContentTypes.
                        Select(ct => ContentTypes.Any(ctnt => ctnt.Key.Equals(ct.Id)) ?
                        ContentTypes.First(ctnt => ctnt.Key.Equals(ct.Id)).Value : string.Empty),
                    NotifyEntities = retrievedAlert.AlertEmailAddresses ?? Enumerable.Empty<string>(),
                    NotifyUser = retrievedAlert.AlertUser,
                    NotifyUserMessage = retrievedAlert.AlertUserMessage ?? string.Empty,
                    Threshold = ConvertBandwidthThreshold(retrievedAlert.Bandwidth)
                };

                //this is done so that the ability to add a site for 1.5GB is not lost
                if (alert.Threshold % 1024 == 0)
                {
                    // Only whole multiples of 1024 become GB. Example: 2048 becomes 2 GB, while
                    // 1536 stays 1536 MB. A threshold of 0 also passes this test and becomes 0 GB.
                    alert.Threshold = alert.Threshold / 1024;
                    alert.BandwidthAlertThresholdType = BandwidthAlertThresholdType.GB;
                }

                return alert;
            }
            catch (Exception)
            {
                proxy.Abort();
                throw;
            }
        }

        /// <summary>
        /// Updates a bandwidth alert.
        /// </summary>
        /// <param name="bandwidthAlert">The bandwidth alert.</param>
        /// <returns><b>true</b> if the bandwidth alert was updated, <b>false</b> otherwise.</returns>
        public bool UpdateBandwidthAlert(BandwidthAlert bandwidthAlert)
        {
            var proxy = new AlertingSettingsServiceClient();
            try
            {
                // Content type names are mapped back to ids through ContentTypes; a name with no
                // match is sent as id 0. Bandwidth scales the UI threshold up by 1024 for MB or
                // 1024 twice for GB, and sets only the byte field that matches the trigger.
                var settingsAlert = new ActionAlertSettings
                {
                    Id = bandwidthAlert.Id,
                    Name = bandwidthAlert.Name,
                    Enabled = bandwidthAlert.Active,
                    TimeIntervalType = ConvertTimeInterval(bandwidthAlert.AlertTimeInterval),
                    AlertEmailAddresses = bandwidthAlert.NotifyEntities != null ? bandwidthAlert.NotifyEntities.ToList() : new List<string>(),
                    AlertUser = bandwidthAlert.NotifyUser,
                    AlertUserMessage = bandwidthAlert.NotifyUserMessage,
                    AlertType = ConvertBandwidthFilter(bandwidthAlert.BandwidthAlertFilter),
                    Bandwidth = ConvertBandwidthThreshold(bandwidthAlert.Threshold,
                    bandwidthAlert.BandwidthAlertTrigger, bandwidthAlert.BandwidthAlertThresholdType),
                    Categories = bandwidthAlert.Categories != null ? bandwidthAlert.Categories.ToList() : new List<string>(),
                    ContentTypes = bandwidthAlert.ContentTypes == null ? new List<ContentType>() :
                        bandwidthAlert.ContentTypes.
                        Select(bct => new ContentType() { Id = ContentTypes.Any(ct => ct.Value.Equals(bct)) ? ContentTypes.First(ct => ct.Value.Equals(bct)).Key : 0 })
                    .ToList(),
                    MonitoringType = ConvertBandwidthAlertType(bandwidthAlert.BandwidthAlertType),
                    ExcludedUsers = new List<UserEntity>()
                
                };

                // Open comes after the record is built, as in UpdateMonitoringAlert, so a failed
                // conversion never opens a channel.
                proxy.Open();

                bool result = proxy.UpdateActionAlert(settingsAlert);

                proxy.Close();

                return result;
            }
            catch (Exception)
            {
                proxy.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets a security alert.
        /// </summary>
        /// <param name="alertId">The alert id.</param>
        /// <returns>
        /// A <see cref="SecurityAlert" />.
        /// </returns>
        public SecurityAlert GetSecurityAlert(int alertId)
        {
            var proxy = new AlertingSettingsServiceClient();
            try
            {
                proxy.Open();
                // A null reply becomes a default record; with no SecurityAlertType, every trigger
                // flag below reads as false.
                var retrievedAlert = proxy.GetActionAlert(alertId) ?? new ActionAlertSettings(); 
                proxy.Close();

                // Each TriggerFor value is true only when SecurityAlertType has a value that
                // contains that flag, so one stored value can set any combination of the three.
                var alert = new SecurityAlert
                {
                    Id = retrievedAlert.Id,
                    Name = retrievedAlert.Name,
                    Active = retrievedAlert.Enabled,
                    AlertTimeInterval = ConvertTimeInterval(retrievedAlert.TimeIntervalType),
                    TriggerForAP = retrievedAlert.SecurityAlertType.HasValue && retrievedAlert.SecurityAlertType.Value.HasFlag(SecurityAlertType.Antiphishing),
                    TriggerForAV = retrievedAlert.SecurityAlertType.HasValue && retrievedAlert.SecurityAlertType.Value.HasFlag(SecurityAlertType.Antivirus),
                    TriggerForTT = retrievedAlert.SecurityAlertType.HasValue && retrievedAlert.SecurityAlertType.Value.HasFlag(SecurityAlertType.ThreatTrack),
                    NotifyEntities = retrievedAlert.AlertEmailAddresses ?? Enumerable.Empty<string>(),
                    NotifyUser = retrievedAlert.AlertUser,
                    NotifyUserMessage = retrievedAlert.AlertUserMessage ?? string.Empty,
                    Threshold = retrievedAlert.BlockedCount.HasValue ? retrievedAlert.BlockedCount.Value : 0
                };

                return alert;
            }
            catch (Exception)
            {
                proxy.Abort();
                throw;
            }
        }

        /// <summary>
        /// Updates a security alert.
        /// </summary>
        /// <param name="securityAlert">The security alert.</param>
        /// <returns><b>true</b> if the security alert was updated, <b>false</b> otherwise.</returns>
        public bool UpdateSecurityAlert(SecurityAlert securityAlert)
        {
            var proxy = new AlertingSettingsServiceClient();
            try
            {
                // SecurityAlertType is left unset here and built from the three trigger flags
                // below, after the object exists.
                var settingsAlert = new ActionAlertSettings
                    {
                        Id = securityAlert.Id,
                        Name = securityAlert.Name,
                        Enabled = securityAlert.Active,
                        TimeIntervalType = ConvertTimeInterval(securityAlert.AlertTimeInterval),
                        AlertEmailAddresses =
                            securityAlert.NotifyEntities != null ? securityAlert.NotifyEntities.ToList() : new List<string>(),
                        AlertUser = securityAlert.NotifyUser,
                        AlertUserMessage = securityAlert.NotifyUserMessage,
                        AlertType = ActionAlertType.SecurityAlertSettings,
                        BlockedCount = securityAlert.Threshold,
                        MonitoringType = AlertMonitoringType.PerUser,
                        ExcludedUsers = new List<UserEntity>(),
                        ContentTypes = new List<ContentType>()
                    };

                // Antiphishing, when chosen, seeds the flag value; the two lines that follow OR in
                // further flags.
                if (securityAlert.TriggerForAP)
                {
                    settingsAlert.SecurityAlertType = SecurityAlertType.Antiphishing;
                    
                }
                // When AV is chosen, the current value, or Antivirus itself if still null, is ORed
                // with Antivirus; otherwise the value stays as it is. Example: AP and TT chosen
                // give Antiphishing, then unchanged, then Antiphishing | ThreatTrack. With no
                // trigger chosen the value stays null.
                settingsAlert.SecurityAlertType = securityAlert.TriggerForAV ? (settingsAlert.SecurityAlertType ?? SecurityAlertType.Antivirus) | SecurityAlertType.Antivirus : settingsAlert.SecurityAlertType;
                settingsAlert.SecurityAlertType = securityAlert.TriggerForTT ? (settingsAlert.SecurityAlertType ?? SecurityAlertType.ThreatTrack) | SecurityAlertType.ThreatTrack : settingsAlert.SecurityAlertType;

                proxy.Open();

                bool result = proxy.UpdateActionAlert(settingsAlert);

                proxy.Close();

                return result;
            }
            catch (Exception)
            {
                proxy.Abort();
                throw;
            }
        }

        /// <summary>
        /// Maps the service interval to the UI interval; any value other than the three listed
        /// throws ArgumentOutOfRangeException. Paired with the overload below, which maps back.
        /// </summary>
        private AlertTimeInterval ConvertTimeInterval(TimeIntervalType timeIntervalType)
        {
            switch (timeIntervalType)
            {
                case TimeIntervalType.Hourly:
                    return AlertTimeInterval.Hour;
                case TimeIntervalType.Daily:
                    return AlertTimeInterval.Day;
                case TimeIntervalType.Weekly:
                    return AlertTimeInterval.Week;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Inverse of the overload above: a UI interval maps to the service value, so a read
        /// followed by an update keeps the interval.
        /// </summary>
        private TimeIntervalType ConvertTimeInterval(AlertTimeInterval timeIntervalType)
        {
            switch (timeIntervalType)
            {
                case AlertTimeInterval.Hour:
                    return TimeIntervalType.Hourly;
                case AlertTimeInterval.Day:
                    return TimeIntervalType.Daily;
                case AlertTimeInterval.Week:
                    return TimeIntervalType.Weekly;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only the three monitoring alert types map to a trigger; bandwidth and security types
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private MonitoringAlertTrigger ConvertMonitoringTrigger(ActionAlertType alertType)
        {
            switch (alertType)
            {
                case ActionAlertType.BlockedCategoriesAlertSettings:
                    return MonitoringAlertTrigger.Blocks;
                case ActionAlertType.AccessedCategoriesAlertSettings:
                    return MonitoringAlertTrigger.SitesAccessed;
                case ActionAlertType.WarnedAndProceededAnywayAlertSettings:
                    return MonitoringAlertTrigger.WarningsBypassed;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Inverse of the overload above, used when building the record for UpdateMonitoringAlert.
        /// </summary>
        private ActionAlertType ConvertMonitoringTrigger(MonitoringAlertTrigger alertTrigger)
        {
            switch (alertTrigger)
            {
                case MonitoringAlertTrigger.SitesAccessed:
                    return ActionAlertType.AccessedCategoriesAlertSettings;
                case MonitoringAlertTrigger.Blocks:
                    return ActionAlertType.BlockedCategoriesAlertSettings;
                case MonitoringAlertTrigger.WarningsBypassed:
                    return ActionAlertType.WarnedAndProceededAnywayAlertSettings;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only the three bandwidth alert types map to a filter; any other type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private BandwidthAlertFilter ConvertBandwidthFilter(ActionAlertType alertType)
        {
            switch (alertType)
            {
                case ActionAlertType.BandwithAlertSettings:
                    return BandwidthAlertFilter.NoFilter;
                case ActionAlertType.BandwithCategoriesAlertSettings:
                    return BandwidthAlertFilter.Categories;
                case ActionAlertType.BandwithContentTypesAlertSettings:
                    return BandwidthAlertFilter.ContentType;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Inverse of the overload above, used when building the record for UpdateBandwidthAlert.
        /// </summary>
        private ActionAlertType ConvertBandwidthFilter(BandwidthAlertFilter alertType)
        {
            switch (alertType)
            {
                case BandwidthAlertFilter.NoFilter:
                    return ActionAlertType.BandwithAlertSettings;
                case BandwidthAlertFilter.Categories:
                    return ActionAlertType.BandwithCategoriesAlertSettings;
                case BandwidthAlertFilter.ContentType:
                    return ActionAlertType.BandwithContentTypesAlertSettings;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The trigger is chosen by the first byte field that has a value: downloads, then uploads,
        /// else total. If both download and upload values are set, Downloads is returned.
        /// </summary>
        private BandwidthAlertTrigger ConvertBandwidthTrigger(AlertBandwidth alertBandwidth)
        {
            if (alertBandwidth.BytesDownloaded.HasValue)
            {
                return BandwidthAlertTrigger.Downloads;
            }
            else if (alertBandwidth.BytesUploaded.HasValue)
            {
                return BandwidthAlertTrigger.Uploads;
            }
            else
                return BandwidthAlertTrigger.TotalBandwidth;
        }

        /// <summary>
        /// Puts the threshold unscaled into only the field that matches the trigger, leaving the
        /// other two null; an unknown trigger throws ArgumentOutOfRangeException.
        /// </summary>
        private AlertBandwidth ConvertBandwidthTrigger(BandwidthAlertTrigger bandwidthAlertTrigger, long threshold)
        {
            var result = new AlertBandwidth();
            switch (bandwidthAlertTrigger)
            {
                case BandwidthAlertTrigger.TotalBandwidth:
                    result.BytesTotal = threshold;
                    break;
                case BandwidthAlertTrigger.Downloads:
                    result.BytesDownloaded = threshold;
                    break;
                case BandwidthAlertTrigger.Uploads:
                    result.BytesUploaded = threshold;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return result;
        }

        /// <summary>
        /// Maps the service monitoring type to the UI bandwidth type; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private BandwidthAlertType ConvertBandwidthAlertType(AlertMonitoringType type)
        {
            switch (type)
            {
                case AlertMonitoringType.AllUsers:
                    return BandwidthAlertType.ForAllUsers;
                case AlertMonitoringType.PerUser:
                    return BandwidthAlertType.PerUser;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Inverse of the overload above, used when building the record for UpdateBandwidthAlert.
        /// </summary>
        private AlertMonitoringType ConvertBandwidthAlertType(BandwidthAlertType type)
        {
            switch (type)
            {
                case BandwidthAlertType.ForAllUsers:
                    return AlertMonitoringType.AllUsers;
                case BandwidthAlertType.PerUser:
                    return AlertMonitoringType.PerUser;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Later assignments win, so with several fields set the order is uploaded over downloaded
        /// over total; with none set the result is 0. This order differs from
        /// ConvertBandwidthTrigger, which checks downloads before uploads.
        /// </summary>
        private long ConvertBandwidthThreshold(AlertBandwidth alertBandwidth)
        {
            long result = 0;

            result = alertBandwidth.BytesTotal.HasValue ? alertBandwidth.BytesTotal.Value : result; 
            result = alertBandwidth.BytesDownloaded.HasValue ? alertBandwidth.BytesDownloaded.Value : result;
            result = alertBandwidth.BytesUploaded.HasValue ? alertBandwidth.BytesUploaded.Value : result; 

            // Integer division truncates. Example: BytesDownloaded 1572864 gives 1536, shown as
            // 1536 MB; a stored 1500 gives 1.
            return result/1024;
        }
        
        /// <summary>
        /// Inverse of the overload above. Example: 2 GB gives 2 * 1024 * 1024 = 2097152; reading it
        /// back gives 2097152 / 1024 = 2048, which becomes 2 GB again. A trigger not matched below
        /// leaves every field null instead of throwing.
        /// </summary>
        private AlertBandwidth ConvertBandwidthThreshold(long threshold, BandwidthAlertTrigger alertTrigger, BandwidthAlertThresholdType thresholdType)
        {
            var result = new AlertBandwidth();

            // MB scales by 1024 once, and GB scales by 1024 once more.
            threshold *= 1024;

            if (thresholdType == BandwidthAlertThresholdType.GB)
            {
                threshold *= 1024;
            }

            switch (alertTrigger)
            {
                case BandwidthAlertTrigger.TotalBandwidth:
                    result.BytesTotal = threshold;
                    break;
                case BandwidthAlertTrigger.Downloads:
                    result.BytesDownloaded = threshold;
                    break;
                case BandwidthAlertTrigger.Uploads:
                    result.BytesUploaded = threshold;
                    break;
            }

            return result;
        }
    
    }
}
