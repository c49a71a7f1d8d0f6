/*
 * Maps rows of m_device_tags: a tag with a required universal ID and description, an enabled flag
 * and the ID of its instance, plus its details collection and its instance.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DeviceManagerDB
{
    [Table("m_device_tags")]
    public class DeviceTag
    {
        [Column(TypeName = "int unsigned")]
        public long ID { get; set; }

        [Required]
        [StringLength(45)]
        public string ID_UNIVERSAL { get; set; }

        [Required]
        [StringLength(45)]
        public string DESCRIPTION { get; set; }

        /// <summary>
        /// A new tag starts disabled, since nothing here sets a default other than false.
        /// </summary>
        public bool ENABLED { get; set; }
        
        [Column(TypeName = "int unsigned")]
        public long ID_INSTANCE { get; set; }
        
        public virtual ICollection<DeviceTagDetail> DeviceTagDetails { get; set; }
        public virtual Instance Instance { get; set; }


    }
}
