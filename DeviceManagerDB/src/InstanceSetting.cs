/*
 * Maps rows of m_instance_settings: a string setting under KEY1 for the instance whose ID is held
 * in ID_INSTANCE, shaped like the per-device settings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DeviceManagerDB
{
    [Table("m_instance_settings")]
    public class InstanceSetting
    {
        [Column(TypeName = "int unsigned")]
        public long ID { get; set; }

        [Column(TypeName = "int unsigned")]
        public long ID_INSTANCE { get; set; }

        [Required]
        [StringLength(45)]
        public string KEY1 { get; set; }

        /// <summary>
        /// Not marked Required, unlike KEY1, so a setting may carry no value.
        /// </summary>
        [StringLength(45)]
        public string VALUESTRING { get; set; }

        [Column(TypeName = "uint")]
        public virtual Instance Instance { get; set; }

    }
}
