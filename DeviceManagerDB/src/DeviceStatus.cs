/*
 * Maps rows of m_status: a string value filed under three keys of at most 32 characters, with a
 * timestamp, where every property names its upper-case column explicitly.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DeviceManagerDB
{
    [Table("m_status")]
    public class DeviceStatus
    {
        /// <summary>
        /// Typed uint to match the unsigned column directly, where the setting and tag entities use
        /// long.
        /// </summary>
        [Column("ID", TypeName = "int unsigned")]
        public uint Id { get; set; }

        [Column("KEY1")]
        [StringLength(32)]
        public string Key1 { get; set; }

        [Column("KEY2")]
        [StringLength(32)]
        public string Key2 { get; set; }

        [Column("KEY3")]
        [StringLength(32)]
        public string Key3 { get; set; }

        [Column("STRING_VALUE")]
        public string StringValue { get; set; }

        [Column("TIMESTAMP", TypeName = "datetime")]
        public DateTime Timestamp { get; set; }
    }
}
