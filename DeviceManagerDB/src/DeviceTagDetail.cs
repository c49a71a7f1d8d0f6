/*
 * Maps rows of m_device_tag_details: a key/value detail for the tag whose ID is held in ID_TAG,
 * with a DeviceTag navigation property back to that tag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DeviceManagerDB
{
    [Table("m_device_tag_details")]
    public class DeviceTagDetail
    {
        [Column(TypeName = "int unsigned")]
        public long ID { get; set; }

        [Column(TypeName = "int unsigned")]
        public long ID_TAG { get; set; }

        [Column(TypeName = "int unsigned")]
        public long ID_DETAIL { get; set; }

        [Required]
        [StringLength(45)]
        public string KEY1 { get; set; }

        /// <summary>
        /// Values may run to 512 characters, longer than the 45 allowed for setting values.
        /// </summary>
        [StringLength(512)]
        public string VALUESTRING { get; set; }

        [Column(TypeName = "uint")]
        public virtual DeviceTag DeviceTag { get; set; }
    }
}
