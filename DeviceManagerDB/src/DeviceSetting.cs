/*
 * Maps one row of m_device_settings: a string setting under KEY1 for the device whose ID is held
 * in ID_DEVICE.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DeviceManagerDB
{
    [Table("m_device_settings")]
    public class DeviceSetting
    {
        /// <summary>
        /// A long covers the whole unsigned 32-bit column range without losing values to the sign
        /// bit.
        /// </summary>
        [Column(TypeName = "int unsigned")]
        public long ID { get; set; }

        [Column(TypeName = "int unsigned")]
        public long ID_DEVICE { get; set; }

        [Required]
        [StringLength(45)]
        public string KEY1 { get; set; }

        [StringLength(45)]
        public string VALUESTRING { get; set; }
        
        [Column(TypeName = "uint")]
        public virtual Device Device { get; set; }
    }
}
