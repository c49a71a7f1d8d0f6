/*
 * Tests the DeviceManagerDB Util helpers against a MySQL database. One TestDatabase serves every
 * test of the class, and the constructor runs schema creation before each test because xUnit
 * builds a new instance per test. Each test adds its own instance with a distinct name and filters
 * on that instance's ID, so rows left by other tests do not change its counts. AddInstance returns
 * the ID that SaveChanges assigns.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DeviceManagerDB;
using Microsoft.EntityFrameworkCore;
using MySqlConnector;
using Xunit;

namespace DeviceManager.Tests.Database
{
    public class UtilTests : IClassFixture<TestDatabase>
    {
        private readonly TestDatabase database;

        public UtilTests(TestDatabase database)
        {
            this.database = database;
            using var db = new DeviceManagerContext(database.ConnectionString);
            Util.CheckAndCreateDBAsync(db);
        }

        private long AddInstance(string name)
        {
            using var db = new DeviceManagerContext(database.ConnectionString);
            var instance = new Instance { NAME = name, DESCRIPTION = "test" };
            db.Instances.Add(instance);
            db.SaveChanges();
            return instance.ID;
        }

        [Fact]
        public void CheckAndCreateDB_CreatesTheSchemaOnceAndKeepsItsRows()
        {
            // All eight tables must exist exactly once in the current database (DATABASE()), so a
            // count of 0 or 2 fails the test.
            var tables = new[] { "m_instances", "m_instance_settings", "m_devices", "m_device_settings",
                "m_device_tags", "m_device_tag_details", "m_status", "table_last_update" };
            foreach (var table in tables)
                Assert.Equal(1L, database.Scalar("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = @table",
                    new MySqlParameter("@table", table)));

            AddInstance("KeepMe");
            // Running schema creation again on a populated database must leave the KeepMe row in
            // place.
            using (var db = new DeviceManagerContext(database.ConnectionString))
                Util.CheckAndCreateDBAsync(db);
            Assert.Equal(1L, database.Scalar("SELECT COUNT(*) FROM m_instances WHERE NAME = 'KeepMe'"));
        }

        [Fact]
        public void GetInstanceId_FindsTheNameInAnotherCase()
        {
            var id = AddInstance("Generic");
            using var db = new DeviceManagerContext(database.ConnectionString);
            // "gEnErIc" finds "Generic", so the name lookup ignores case.
            Assert.Equal(id, Util.GetInstanceId("gEnErIc", db));
        }

        [Fact]
        public void AddOrUpdateSetting_AddsAMissingKeyAndUpdatesAnExistingOneIgnoringCase()
        {
            var id = AddInstance("Settings");
            using (var db = new DeviceManagerContext(database.ConnectionString))
            {
                db.AddOrUpdateSetting(db.InstanceSettings.Where(s => s.ID_INSTANCE == id), "Port", "1000", id);
                db.SaveChanges();
            }
            using (var db = new DeviceManagerContext(database.ConnectionString))
            {
                // The rows are loaded into a list and passed AsQueryable, so the key lookup runs
                // in memory over those rows. "PORT" matches the stored "Port" and updates its
                // value while the key stays "Port". "Host" is not found, so a new row is added.
                var cached = db.InstanceSettings.Where(s => s.ID_INSTANCE == id).ToList();
                db.AddOrUpdateSetting(cached.AsQueryable(), "PORT", "2000", id);
                db.AddOrUpdateSetting(cached.AsQueryable(), "Host", "localhost", id);
                db.SaveChanges();
            }
            using (var db = new DeviceManagerContext(database.ConnectionString))
            {
                var stored = db.InstanceSettings.Where(s => s.ID_INSTANCE == id).OrderBy(s => s.ID).ToList();
                // Ordered by ID, the rows are Port then Host, which shows the first call updated
                // the existing row instead of inserting a second one.
                Assert.Equal(new[] { "Port=2000", "Host=localhost" }, stored.Select(s => s.KEY1 + "=" + s.VALUESTRING));
            }
        }

        [Fact]
        public void SettingsAndTagDetails_ReadAndWriteTheirValueTypes()
        {
            var id = AddInstance("Values");
            long deviceId;
            using (var db = new DeviceManagerContext(database.ConnectionString))
            {
                var device = new Device { ID_INSTANCE = id, DESCRIPTION = "Router" };
                db.Devices.Add(device);
                db.SaveChanges();
                deviceId = device.ID;
                db.DeviceSettings.Add(Util.CreateDeviceSettings<string>("Type", "VideoRouter", deviceId));
                // The value is given as the string "5000" while T is long. Reading it back as
                // long? gives 5000L.
                db.DeviceSettings.Add(Util.CreateDeviceSettings<long>("Port", "5000", deviceId));
                db.DeviceSettings.Add(Util.CreateDeviceSettings<float>("Gain", 1.5f, deviceId));
                var tag = new DeviceTag { ID_INSTANCE = id, ID_UNIVERSAL = "T1", DESCRIPTION = "tag", ENABLED = true };
                db.DeviceTags.Add(tag);
                db.SaveChanges();
                // The four rows share ID_DETAIL 7, so together they form a single detail once
                // grouped.
                db.DeviceTagDetails.AddRange(
                    new DeviceTagDetail { ID_TAG = tag.ID, ID_DETAIL = 7, KEY1 = "Key", VALUESTRING = "VR1" },
                    new DeviceTagDetail { ID_TAG = tag.ID, ID_DETAIL = 7, KEY1 = "Gpi_Port", VALUESTRING = "3" },
                    new DeviceTagDetail { ID_TAG = tag.ID, ID_DETAIL = 7, KEY1 = "Level", VALUESTRING = "0.25" },
                    new DeviceTagDetail { ID_TAG = tag.ID, ID_DETAIL = 7, KEY1 = "Gpi_Value", VALUESTRING = "high" });
                db.SaveChanges();
            }
            using (var db = new DeviceManagerContext(database.ConnectionString))
            {
                var settings = db.Devices.Include(d => d.DeviceSettings).Single(d => d.ID == deviceId).DeviceSettings;
                Assert.Equal("VideoRouter", Util.GetDeviceSettingsKeyValue<string>("Type", settings));
                Assert.Equal(5000L, Util.GetDeviceSettingsKeyValue<long?>("Port", settings));
                Assert.Equal(1.5f, Util.GetDeviceSettingsKeyValue<float>("Gain", settings));

                // GroupBy on ID_DETAIL followed by Single requires exactly one group, so a detail
                // split by a wrong ID would throw here.
                var details = db.DeviceTags.Include(t => t.DeviceTagDetails).Single(t => t.ID_INSTANCE == id)
                    .DeviceTagDetails.GroupBy(d => d.ID_DETAIL).Single();
                Assert.Equal("VR1", Util.GetDeviceTagDetailKeyValue<string>("Key", details));
                Assert.Equal(3L, Util.GetDeviceTagDetailKeyValue<long?>("Gpi_Port", details));
                Assert.Equal(0.25f, Util.GetDeviceTagDetailKeyValue<float>("Level", details));
                // "3" gives 3, and a missing key gives the supplied default 9. The non-numeric
                // "high" gives 0 instead of throwing.
                Assert.Equal(3L, Util.GetDeviceTagDetailAsLong("Gpi_Port", details));
                Assert.Equal(9L, Util.GetDeviceTagDetailAsLong("Missing", details, 9));
                Assert.Equal(0L, Util.GetDeviceTagDetailAsLong("Gpi_Value", details));
            }
        }
    }
}
