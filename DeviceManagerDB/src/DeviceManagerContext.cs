/*
 * An Entity Framework Core context maps a MySQL database of instances, their devices, tags and
 * settings, and a helper inserts or updates one instance setting by key. The context is built from
 * a connection string, which OnConfiguring uses both to connect and to detect the server version.
 * OnModelCreating marks text columns as non-Unicode and makes Instance the parent of devices, tags
 * and settings. Devices own settings and tags own details. AddOrUpdateSetting only stages changes,
 * so the caller must still save them.
 */
using Microsoft.EntityFrameworkCore;
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Linq;

namespace DeviceManagerDB
{
    public class DeviceManagerContext : DbContext
    {
        public DeviceManagerContext(string connectionString)
        {
            this.connectionString = connectionString;
        }

        string connectionString = string.Empty;
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // AutoDetect connects to the server to read its version, so configuring the context
            // needs a reachable database. Each command times out after 7 seconds.
            optionsBuilder.UseMySql(connectionString, ServerVersion.AutoDetect(connectionString), builder => builder.CommandTimeout(7));
        }

        public virtual DbSet<DeviceSetting> DeviceSettings { get; set; }
        public virtual DbSet<DeviceTagDetail> DeviceTagDetails { get; set; }
        public virtual DbSet<DeviceTag> DeviceTags { get; set; }
        public virtual DbSet<Device> Devices { get; set; }
        public virtual DbSet<DeviceStatus> DevicesStatus { get; set; }
        public virtual DbSet<InstanceSetting> InstanceSettings { get; set; }
        public virtual DbSet<Instance> Instances { get; set; }
        public virtual DbSet<TableLastUpdate> LastUpdates { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<DeviceSetting>(entity =>
            {
                entity.Property(e => e.KEY1).IsUnicode(false);

                entity.Property(e => e.VALUESTRING).IsUnicode(false);

            });

            modelBuilder.Entity<DeviceTagDetail>(entity =>
            {
                entity.Property(e => e.KEY1).IsUnicode(false);

                entity.Property(e => e.VALUESTRING).IsUnicode(false);
            });

            modelBuilder.Entity<DeviceTag>(entity =>
            {
                entity.Property(e => e.ID_UNIVERSAL).IsUnicode(false);
                entity.Property(e => e.DESCRIPTION).IsUnicode(false);
                // Each tag owns many details, linked through their ID_TAG column.
                entity
                    .HasMany(e => e.DeviceTagDetails)
                    .WithOne(e => e.DeviceTag)
                    .HasForeignKey(e => e.ID_TAG);
            });

            modelBuilder.Entity<Device>(entity =>
            {
                entity.Property(e => e.DESCRIPTION).IsUnicode(false);

                entity
                .HasMany(e => e.DeviceSettings)
                .WithOne(e => e.Device)
                .HasForeignKey(e => e.ID_DEVICE);                
            });

            modelBuilder.Entity<InstanceSetting>(entity =>
            {
                entity.Property(e => e.KEY1).IsUnicode(false);

                entity.Property(e => e.VALUESTRING).IsUnicode(false);
            });

            modelBuilder.Entity<Instance>(entity =>
            {
                entity.Property(e => e.NAME).IsUnicode(false);

                entity.Property(e => e.DESCRIPTION).IsUnicode(false);
                // Devices, tags and instance settings each point back to their instance through
                // ID_INSTANCE.
                entity
                  .HasMany(e => e.Devices)
                  .WithOne(e => e.Instance)
                  .HasForeignKey(e => e.ID_INSTANCE);
                entity
                  .HasMany(e => e.DeviceTags)
                  .WithOne(e => e.Instance)
                  .HasForeignKey(e => e.ID_INSTANCE);
                entity
                  .HasMany(e => e.InstanceSettings)
                  .WithOne(e => e.Instance)
                  .HasForeignKey(e => e.ID_INSTANCE);

            });
        }
    }

    public static class DeviceManagerContextExt
    {
        public static InstanceSetting AddOrUpdateSetting(this DeviceManagerContext ctx, IQueryable<InstanceSetting> cachedQuery, string key, string value, long instanceId)
        {
            // The key match ignores case, so key "Mode" finds a stored "MODE". The comparer is a
            // .NET call, which suits an in-memory sequence. If several settings match, only the
            // first is updated.
            var setting = cachedQuery.FirstOrDefault(x => StringComparer.OrdinalIgnoreCase.Compare(x.KEY1, key) == 0);
            
            // instanceId is used only for a new setting. An existing match keeps its own instance.
            if(setting == null)
            {
                setting = new InstanceSetting() { ID_INSTANCE = instanceId, KEY1 = key };
                ctx.InstanceSettings.Add(setting);
            }
            else
            {
                // Update marks the whole entity as modified, so all its columns are written on
                // save.
                ctx.InstanceSettings.Update(setting);
            }

            // The value is set after Add or Update on the tracked entity. Nothing reaches the
            // database until SaveChanges is called.
            setting.VALUESTRING = value;
            return setting;
        }
    }

}
