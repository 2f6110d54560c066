using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataModel
{
    /// <summary>
    /// A named list of addresses; a rule's From list names it as "li:ListName".
    /// </summary>
    [Table("AddressLists")]
    public partial class AddressList
    {
        [Key]
        public int AddressListID { get; set; }
        public string ListName { get; set; } = string.Empty;
    }

    [Table("AddressListEntries")]
    public partial class AddressListEntry
    {
        [Key]
        public int AddressListEntryID { get; set; }
        public int AddressListID { get; set; }
        public string Address { get; set; } = string.Empty;
        public string AddressEntryType { get; set; } = string.Empty;
    }
}
