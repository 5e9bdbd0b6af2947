/*
 * Data contracts for the numbered change records that ChangeList keeps and clients poll, with the
 * kinds of change and the running or paused state of change delivery.
 */
namespace WcfServiceLibrary
{
    using System;
    using System.Runtime.Serialization;
    using WcfServiceLibrary.ContractTypes;

    public enum ChangeType
    {
        UnknownAll,
        Create,
        Delete,
        Rename,
        Sort,
        UpdateMetadata,
        UpdateImage,
        UpdateFileStream,
        Merge,
    }

    public enum ChangesState
    {
        Running,
        Paused,
    }

    public class ChangesPause
    {
        public int Counter;
        public long ChangeNumber;
    }

    [DataContract]
    public class Change
    {
        /// <summary>
        /// Assigned by ChangeList.Add, starting at 1 and rising by one per change.
        /// </summary>
        [DataMember]
        public long Number { get; set; }
        /// <summary>
        /// null means everything.
        /// </summary>
        [DataMember]
        public string[] Path { get; set; }
        /// <summary>
        /// ChangeList.GetChanges tests this by bits, so a change matches a filter when they share
        /// any bit.
        /// </summary>
        [DataMember]
        public ItemType ItemType { get; set; }
        [DataMember]
        public ChangeType ChangeType { get; set; }
        [DataMember]
        public DateTime DateTime { get; set; }
    }
}
