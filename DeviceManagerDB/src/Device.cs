using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DeviceManagerDB
{
    /// <summary>
    /// A device of an instance; its kind, key, address and the like are m_device_settings rows.
    /// </summary>
    [Table("m_devices")]
    public class Device
    {
        [Column(TypeName = "int unsigned")]
        public long ID { get; set; }

        [Column(TypeName = "int unsigned")]
        public long ID_INSTANCE { get; set; }

        [Required]
        [StringLength(45)]
        public string DESCRIPTION { get; set; }

        public virtual ICollection<DeviceSetting> DeviceSettings { get; set; }
        public virtual Instance Instance { get; set; }
    }
}
