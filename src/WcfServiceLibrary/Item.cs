/*
 * The data contract for one entry in listings and answers. A child's path is its parent's path
 * plus Id, as Cache builds it.
 */
namespace WcfServiceLibrary
{
    using System.Runtime.Serialization;
    using WcfServiceLibrary.ContractTypes;

    [DataContract]
    public class Item
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public ItemType Type { get; set; }
        /// <summary>
        /// Sets the order of siblings, because Cache.Enum sorts by it.
        /// </summary>
        [DataMember]
        public uint Index { get; set; }
        /// <summary>
        /// Changes when the item's image or content changes.
        /// </summary>
        [DataMember]
        public long Version { get; set; }
    }
}
