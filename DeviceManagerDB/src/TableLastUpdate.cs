/*
 * Maps rows of table_last_update: a table name and an update name of up to 100 characters each,
 * with the datetime of that update.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DeviceManagerDB
{
    [Table("table_last_update")]
    public class TableLastUpdate
    {
        /// <summary>
        /// Typed uint like DeviceStatus, matching the unsigned column.
        /// </summary>
        [Column("ID", TypeName = "int unsigned")]
        public uint Id { get; set; }

        [StringLength(100)]
        [Column("TABLE_NAME")]
        public string TableName { get; set; }

        [Column("UPDATE_NAME")]
        [StringLength(100)]
        public string UpdateName { get; set; }
        
        [Column("UPDATE_TIME", TypeName = "datetime")]
        public DateTime UpdateTime { get; set; }
    }
}
