/*
 * Supplies application-wide defaults: the signed-in user and its organizations, a default city,
 * region and street named in app settings and looked up through DataQuery, a clock kept in step
 * with the server, server-side feature flags, and a message-service address. Lookups and flags are
 * cached in static fields that start at a shared sentinel object, so the first read loads the
 * value and later reads reuse it, including a cached null. The three address lookups and
 * GetSyncedTime serialize on one lock, while the flag and address properties take none.
 */
using System;
using App.Users;
using PriteTra.Expression;
using Remote;
using InsurerRegistry;
using CityModel;
using Address.Regions;
using Address.Streets;

namespace AppConfiguration
{
    /// <summary>
    /// Класс содежит статические глобальные поля и свойства общие для приложения.
    /// </summary>
    public static class ConfigDefaults
    {
        #region Public static properties

        /// <summary>
        /// Sentinel meaning "not loaded yet", kept apart from null, which means "loaded and
        /// absent".
        /// </summary>
        private static object UninitializedValue = new object();

        /// <summary>
        /// One lock shared by the city, region and street lookups and GetSyncedTime, so any of them
        /// blocks the others.
        /// </summary>
        private static object SyncPoint = new object();

        /// <summary>
        /// Last time handed out by GetSyncedTime and the base for extrapolating the next one.
        /// </summary>
        private static DateTime _sTimeMark;

        /// <summary>
        /// Unsigned Environment.TickCount reading taken when _sTimeMark was last set; zero means no
        /// sync has happened yet.
        /// </summary>
        private static long _sStartTime;

        /// <summary>
        /// Stays null until the first CsipAddress read fills it.
        /// </summary>
        private static string _sCSIP;

        /// <summary>
        /// Текущий пользователь
        /// </summary>
        public static Users2 CurrentUser
        {
            // Resolved from the session provider on every read, with no caching here.
            get { return Users2Session.Of(SessionProvider.Instance.CurrentUser); }
        }

        public static Fies.Organizations.AccountInfo CurrentUserAccount
        {
            get
            {
                var tUser = CurrentUser;
                // Gives the user's medical organization, or null when there is no current user or
                // it has none.
                if (tUser != null && tUser.MedicalOrganization() != null)
                    return tUser.MedicalOrganization();
                return null;
            }
        }

        public static InsuranceOrgRef CurrentUserProfile
        {
            get
            {
                var tUser = CurrentUser;
                // Gives the user's insurance organization, or null when there is no current user
                // or it has none.
                if (tUser != null && tUser.InsuranceOrganization() != null)
                    return tUser.InsuranceOrganization();
                return null;
            }
        }

        private static object _local_City = UninitializedValue;

        public static CityEntity DefaultCity
        {
            get
            {
                lock (SyncPoint)
                if (_local_City == UninitializedValue)
                {
                    // Null is stored before querying, so a missing setting, a match count other
                    // than one, or an exception from the query leaves null cached and the lookup
                    // is not repeated.
                    _local_City = null;
                    var cityName = System.Configuration.ConfigurationManager.AppSettings["DefaultCityName"];
                    if (!string.IsNullOrEmpty(cityName))
                    {
                        var cityFilter = new DataQuery("CALDANIX.CITY", new BinaryExpression(CityEntity.NameKey,
                            new ArrayValue(cityName)));
                        // Only the Id attribute is requested for the matched record.
                        cityFilter.SetAttributes(new AttributeSet(ExpressionType.Id));
                        // This ordering runs by country name, region name, region country and
                        // rajon name. It has no effect on which record is kept, because only a
                        // single-row result is used.
                        cityFilter.SortBy(new Path(new ConfigOption[] { CityEntity.CountryKey, ExpressionType.Name }));
                        cityFilter.SortBy(new Path(new ConfigOption[] { CityEntity.RegionKey, ExpressionType.Name }));
                        cityFilter.SortBy(new Path(new ConfigOption[] { CityEntity.RegionKey, Region.RegionCountryKey }));
                        cityFilter.SortBy(new Path(new ConfigOption[] { CityEntity.RajonKey, ExpressionType.Name }));
                        var result = cityFilter.Execute();
                        // Exactly one match is required; a name shared by two cities leaves the
                        // default null.
                        if (result.Count == 1)
                            _local_City = result[0];
                    }
                }

                // Callers get the SimpleClone result of the cached record, never the cached object
                // itself.
                if (_local_City != null)
                    return (CityEntity)((EntityFactories.EntityRecord)_local_City).SimpleClone();
                return null;
            }
        }

        private static object _local_Region = UninitializedValue;

        public static Region DefaultRegion
        {
            get
            {

                lock (SyncPoint)
                if (_local_Region == UninitializedValue)
                {
                    _local_Region = null;
                    var regionName = System.Configuration.ConfigurationManager.AppSettings["DefaultRegionName"];
                    if (!string.IsNullOrEmpty(regionName))
                    {
                        // Same load-once rule as DefaultCity, matched on the region name.
                        var regionFilter = new DataQuery("CALDANIX.REGION", new BinaryExpression(Region.RegionNameKey, new ArrayValue(regionName)));
                        regionFilter.SetAttributes(new AttributeSet(ExpressionType.Id));
                        regionFilter.SortBy(new Path(new ConfigOption[] { Region.RegionCountryKey, ExpressionType.Name }));
                        var result = regionFilter.Execute();
                        if (result.Count == 1)
                            _local_Region = result[0];
                    }
                }
                if (_local_Region != null)
                    return (Region)((EntityFactories.EntityRecord)_local_Region).SimpleClone();
                return null;
            }
        }

        private static object _local_Street = UninitializedValue;

        public static Street DefaultStreet
        {
            get
            {
                lock (SyncPoint)
                if (_local_Street == UninitializedValue)
                {
                    _local_Street = null;
                    var streetName = System.Configuration.ConfigurationManager.AppSettings["DefaultStreetName"];
                    if (!string.IsNullOrEmpty(streetName))
                    {
                        var streetFilter = new DataQuery("CALDANIX.STREET", new BinaryExpression(Street.StreetNameKey, new ArrayValue(streetName)));
                        streetFilter.SetAttributes(new AttributeSet(ExpressionType.Id));
                        // Unlike the city and region lookups, no ordering is set here; only the
                        // match count decides the result.
                        var result = streetFilter.Execute();
                        if (result.Count == 1)
                            _local_Street = result[0];
                    }
                }
                if (_local_Street != null)
                    return (Street)((EntityFactories.EntityRecord)_local_Street).SimpleClone();
                return null;
            }
        }

        /// <summary>
        /// Время
        /// </summary>
        public static DateTime GetSyncedTime()
        {
            // In test mode the local clock is returned directly, touching neither the server nor
            // the cached mark.
            if (AppContext.Current.IsTestMode)
                return DateTime.Now;
            uint tNow;
            lock (SyncPoint)
            {
                tNow = (uint)Environment.TickCount;
                // Extrapolation runs only after a previous sync and while the tick counter has not
                // wrapped below the stored start; otherwise the server is asked for the time.
                if ((_sStartTime > 0) && (_sStartTime <= tNow))
                {
                    var tOldDay = _sTimeMark.Day;
                    // Example: mark 23:59:59.000, start 1000, now 3000 gives 00:00:01.000, a new
                    // day, so the server is asked; had the day stayed the same, the mark would
                    // advance by 2000 ms.
                    var tNewDate = new DateTime(_sTimeMark.Ticks + (((tNow - _sStartTime) * TimeSpan.TicksPerMillisecond)));
                    if (tOldDay != tNewDate.Day)
                        _sTimeMark = (DateTime)ServerConfigurationProvider.GetServerConfiguration("GetDateTime"); //Синхронизация времени сервера и клиента
                    else
                        _sTimeMark = _sTimeMark.AddMilliseconds(tNow - _sStartTime);
                }
                else
                    _sTimeMark = (DateTime)ServerConfigurationProvider.GetServerConfiguration("GetDateTime");
                // Every call rebases the start, so the next elapsed interval is measured from this
                // call.
                _sStartTime = tNow;
                return _sTimeMark;

            }
        }

        private static object _is_Territorial_Customization_Mode = UninitializedValue;

        public static bool IsTerritorial
        {
            get
            {
                // The raw server value, null included, is cached after the first read and parsed
                // again on each access.
                if (_is_Territorial_Customization_Mode == UninitializedValue)
                    _is_Territorial_Customization_Mode = ServerConfigurationProvider.GetServerConfiguration("Territorial");
                bool tValue;
                // True only when the value's text parses as Boolean true, such as "True"; "1",
                // unparsable text or null give false.
                return ((_is_Territorial_Customization_Mode != null) && bool.TryParse(_is_Territorial_Customization_Mode.ToString(), out tValue) && tValue);
            }
        }

        private static object _is_Birthplace_Company_Required_Mode = UninitializedValue;

        public static bool IsBirthplaceRequired
        {
            get
            {
                if (_is_Birthplace_Company_Required_Mode == UninitializedValue)
                    _is_Birthplace_Company_Required_Mode = ServerConfigurationProvider.GetServerConfiguration("BirthplaceRequired");
                bool tValue;
                // Here a null value counts as required, while a present value that fails to parse
                // counts as not required.
                return _is_Birthplace_Company_Required_Mode == null || (bool.TryParse(_is_Birthplace_Company_Required_Mode.ToString(), out tValue) && tValue);
            }
        }

        public static string CsipAddress
        {
            get
            {
                // An absent or empty setting is replaced by a built-in fallback address, which is
                // then cached like a configured one.
                if (_sCSIP == null)
                {
                    _sCSIP = System.Configuration.ConfigurationManager.AppSettings["CSIP"];
                    if (string.IsNullOrEmpty(_sCSIP))
                        _sCSIP = "net.tcp://203.0.113.10:8713/MsgService";
                }
                return _sCSIP;
            }
        }

        private static object _is_Custom_Territorial_Mode = UninitializedValue;

        /// <summary>
        /// Использовать собственную территориализацию
        /// </summary>
        public static bool IsCustomTerritory
        {
            get
            {
                if (_is_Custom_Territorial_Mode == UninitializedValue)
                    _is_Custom_Territorial_Mode = ServerConfigurationProvider.GetServerConfiguration("CustomTerr");
                bool tValue;
                // Same rule as IsTerritorial: null or text that is not a Boolean true gives false.
                return _is_Custom_Territorial_Mode != null && bool.TryParse(_is_Custom_Territorial_Mode.ToString(), out tValue) && tValue;
            }
        }

        #endregion
    }
}
