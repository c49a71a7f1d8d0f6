/*
 * Converts device settings and tag details between typed values and the string column VALUESTRING,
 * finds an instance id by name, and prepares the database schema. Values are stored as text under
 * KEY1: CreateDeviceSettings writes them, and the getters read the first row with a matching key
 * and convert it back according to the type argument. GetInstanceId ends the whole process when
 * the name is unknown. CheckAndCreateDBAsync first lets EF Core create the model's schema, then
 * runs a MySQL script that adds five tables if they are missing, discarding any error from either
 * step.
 */
namespace DeviceManagerDB
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;

    public static class Util
    {
        /// <summary>
        /// Only string, long and float are converted; any other T, or a null value, leaves
        /// VALUESTRING unset. For long, value 42 becomes "42". For float the value must be a boxed
        /// float, because the direct cast fails otherwise. The text is formatted with the current
        /// culture.
        /// </summary>
        public static DeviceSetting CreateDeviceSettings<T>(string key, object value, long idDevice)
        {
            var sd = new DeviceSetting
            {
                ID_DEVICE = idDevice,
                KEY1 = key
            };
            if (value != null)
            {
                if (typeof(T) == typeof(string))
                {
                    sd.VALUESTRING = (string)value;
                }
                if (typeof(T) == typeof(long))
                {
                    sd.VALUESTRING = Convert.ToInt64(value).ToString();
                }
                if (typeof(T) == typeof(float))
                {
                    sd.VALUESTRING = Convert.ToDecimal((float)value).ToString();
                }
            }
            return sd;
        }

        /// <summary>
        /// Handles only string, long? and float; any other T, including plain long, leaves r as a
        /// bare object and the final cast throws InvalidCastException.
        /// </summary>
        public static T GetDeviceSettingsKeyValue<T>(string key, ICollection<DeviceSetting> dev)
        {
            // Starts as a plain object, so an unmatched T fails at the cast instead of returning a
            // default.
            var r = new object();
            if (typeof(T) == typeof(string))
            {
                r = dev.Where(ds => ds.KEY1 == key).Select(ds => ds.VALUESTRING).FirstOrDefault();
            }
            if (typeof(T) == typeof(long?))
            {
                // A missing key gives a null string, which Convert.ToInt64 turns into 0, not null.
                // "17" becomes 17, and non-numeric text throws FormatException.
                r = Convert.ToInt64(dev.Where(ds => ds.KEY1 == key).Select(ds => ds.VALUESTRING).FirstOrDefault());
            }
            if (typeof(T) == typeof(float))
            {
                // Goes through decimal, so "2.5" becomes 2.5f. A missing key gives 0, and text
                // that is not a number throws.
                r = (float)Convert.ToDecimal(dev.Where(ds => ds.KEY1 == key).Select(ds => ds.VALUESTRING).FirstOrDefault());
            }
            return (T)r;
        }

        public static long GetDeviceTagDetailAsLong(string key, IGrouping<long, DeviceTagDetail> dev)
        {
            // Uses 0 as the fallback when the key is missing or its text is not a whole number.
            return GetDeviceTagDetailAsLong(key, dev, 0);
        }

        public static long GetDeviceTagDetailAsLong(string key, IGrouping<long, DeviceTagDetail> dev, long def)
        {
            // Only the first row with a matching key is used, so duplicates after it are ignored.
            var a = dev.Where(p => p.KEY1 == key).Select(p => p.VALUESTRING).FirstOrDefault();
            // Unlike the Convert-based getters, this never throws for bad text. With def 5, a
            // missing key or "abc" returns 5, while "12" returns 12.
            if (!long.TryParse(a, out var result))
                result = def;
            return result;
        }

        /// <summary>
        /// Follows the same rules as GetDeviceSettingsKeyValue, but reads from one group of tag
        /// details.
        /// </summary>
        public static T GetDeviceTagDetailKeyValue<T>(string key, IGrouping<long, DeviceTagDetail> dev)
        {
            var r = new object();
            if (typeof(T) == typeof(string))
            {
                r = dev.Where(ds => ds.KEY1 == key).Select(ds => ds.VALUESTRING).FirstOrDefault();
            }
            if (typeof(T) == typeof(long?))
            {
                r = Convert.ToInt64(dev.Where(ds => ds.KEY1 == key).Select(ds => ds.VALUESTRING).FirstOrDefault());
            }
            if (typeof(T) == typeof(float))
            {
                r = (float)Convert.ToDecimal(dev.Where(ds => ds.KEY1 == key).Select(ds => ds.VALUESTRING).FirstOrDefault());
            }
            return (T)r;
        }

        public static long GetInstanceId(string instanceName, DeviceManagerContext db)
        {
            // Names are compared ordinal and case-insensitive, so "Main" matches "MAIN". The first
            // match is taken.
            var ist = db.Instances.Where(i => StringComparer.OrdinalIgnoreCase.Compare(i.NAME, instanceName) == 0).FirstOrDefault();
            if (ist is null)
            {
                Console.WriteLine($"Instance {instanceName} not found. Create it or use another Instance name.");
                // Ends the process with exit code -1, so no caller ever receives a value for an
                // unknown name.
                Environment.Exit(-1);
            }
            return ist.ID;
        }

        public static void CheckAndCreateDBAsync(DbContext db)
        {
            try
            {
                // EnsureCreated does nothing when the database already exists. The script below
                // still adds its tables in that case, and any exception here is discarded so the
                // script always runs.
                db.Database.EnsureCreated();
            }
            catch (Exception) { }

            try
            {
                // IF NOT EXISTS makes the script harmless to run again. The DEVICE and INSTANCE
                // tables it references must already exist for the foreign keys to be created.
                var script = new System.Text.StringBuilder("CREATE TABLE IF NOT EXISTS `DEVICE_SETTING` (");
                script.AppendLine();
                script.AppendLine(@"  `ID_DEVICE` bigint NOT NULL,");
                script.AppendLine(@"  `KEY1` varchar(200) NOT NULL,");
                script.AppendLine(@"  `VALUESTRING` longtext,");
                script.AppendLine(@"  `UPDATED_ON` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,");
                script.AppendLine(@"  CONSTRAINT `ID_DEVICE_FK` FOREIGN KEY (`ID_DEVICE`) REFERENCES `DEVICE` (`ID`) ON DELETE CASCADE ON UPDATE CASCADE,");
                script.AppendLine(@"  INDEX `ID_DEVICE_IDX` (`ID_DEVICE`)");
                script.AppendLine(@") CHARACTER SET=utf8 ROW_FORMAT=COMPACT;");

                script.AppendLine(@"CREATE TABLE IF NOT EXISTS `DEVICE_TAG` (");
                script.AppendLine(@"   ID_DEVICE BIGINT NOT NULL,");
                script.AppendLine(@"   TAG VARCHAR(50) NOT NULL,");
                script.AppendLine(@"   UPDATED_ON TIMESTAMP DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,");
                script.AppendLine(@"   CONSTRAINT ID_DEVICEDEV_FK FOREIGN KEY(ID_DEVICE) REFERENCES `DEVICE` (`ID`) ON DELETE CASCADE ON UPDATE CASCADE,");
                script.AppendLine(@"   KEY ID_DEVICEDEV_IDX(ID_DEVICE)");
                script.AppendLine(@") CHARACTER SET=utF8 ROW_FORMAT=COMPACT;");


                script.AppendLine(@"CREATE TABLE IF NOT EXISTS `INSTANCE_AGENT_SERVICE` (");
                script.AppendLine(@"   ID_INSTANCE BIGINT NOT NULL,");
                script.AppendLine(@"   SERVICE_NAME VARCHAR(50) NOT NULL,");
                script.AppendLine(@"   KEY1 VARCHAR(50) NOT NULL,");
                script.AppendLine(@"   VALUESTRING TEXT,");
                script.AppendLine(@"   CONSTRAINT ID_INSTANCE_FK FOREIGN KEY(ID_INSTANCE) REFERENCES `INSTANCE` (`ID`) ON DELETE CASCADE ON UPDATE CASCADE,");
                script.AppendLine(@"   KEY ID_INSTANCE_IDX(ID_INSTANCE)");
                script.AppendLine(@") CHARACTER SET=utf8 ROW_FORMAT=COMPACT;");

                //Features
                script.AppendLine(@"CREATE TABLE IF NOT EXISTS `DEVICE_FEATURE` (");
                script.AppendLine(@"  `ID` BIGINT NOT NULL AUTO_INCREMENT,");
                script.AppendLine(@"  `ID_DEVICE` bigint NOT NULL,");
                script.AppendLine(@"  `NAME` VARCHAR(200) NOT NULL,");
                script.AppendLine(@"  `ID_FEATURE_KEY` bigint NOT NULL,");
                script.AppendLine(@"  `ENABLED` TINYINT DEFAULT '1',");
                script.AppendLine(@"  CONSTRAINT `ID_DEVICEFEA_FK` FOREIGN KEY (`ID_DEVICE`) REFERENCES `DEVICE` (`ID`) ON DELETE CASCADE ON UPDATE CASCADE,");
                script.AppendLine(@"  INDEX `ID_DEVICEFEA_IDX` (`ID_DEVICE`),");
                script.AppendLine(@"  PRIMARY KEY(ID)");
                script.AppendLine(@") CHARACTER SET=utf8 ROW_FORMAT=COMPACT;");

                // Must come after DEVICE_FEATURE, because its foreign key references
                // DEVICE_FEATURE.ID.
                script.AppendLine(@"CREATE TABLE IF NOT EXISTS `DEVICE_FEATURE_DETAIL` (");
                script.AppendLine(@"  `ID_DEVICE_FEATURE` bigint NOT NULL,");
                script.AppendLine(@"  `KEY1` varchar(200) NOT NULL,");
                script.AppendLine(@"  `VALUESTRING` longtext,");
                script.AppendLine(@"  `UPDATED_ON` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,");
                script.AppendLine(@"  CONSTRAINT `ID_DEVFEA_FK` FOREIGN KEY (`ID_DEVICE_FEATURE`) REFERENCES `DEVICE_FEATURE` (`ID`) ON DELETE CASCADE ON UPDATE CASCADE,");
                script.AppendLine(@"  INDEX `IDDEV_FEA_IDX` (`ID_DEVICE_FEATURE`)");
                script.AppendLine(@") CHARACTER SET=utf8 ROW_FORMAT=COMPACT");

                // All five statements are sent as one batch, and any error is discarded, so
                // callers get no sign that a table was not created.
                db.Database.ExecuteSqlRaw(script.ToString());
            }
            catch (Exception) { }
        }
    }
}
