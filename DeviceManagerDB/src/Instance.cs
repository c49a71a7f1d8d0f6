/*
 * Maps rows of m_instances: a required name and description, plus navigation collections of the
 * instance's device tags, devices and settings.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DeviceManagerDB
{
    [Table("m_instances")]
    public class Instance
    {
        [Column(TypeName = "int unsigned")]
        public long ID { get; set; }

        /// <summary>
        /// Both strings are required and capped at 45 characters, the width used for most keys
        /// here.
        /// </summary>
        [Required]
        [StringLength(45)]
        public string NAME { get; set; }

        [Required]
        [StringLength(45)]
        public string DESCRIPTION { get; set; }



        public virtual ICollection<DeviceTag> DeviceTags { get; set; }
        public virtual ICollection<Device> Devices { get; set; }

        public virtual ICollection<InstanceSetting> InstanceSettings { get; set; }
    }
}
