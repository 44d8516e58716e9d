/*
 * Describes one match mission together with one user's state on it. Tags 1 to 15 carry the
 * definition: name, description, level floor, type, max progress, time window, icon, weight,
 * redirect path and calculation range. Tags 21 to 24 carry the user's progress, status and times,
 * tag 30 the owning promotion's ID, and tags 41 and 42 a props list and tips. The declaration
 * order differs from the tag order. The wire identity of each field comes only from its tag
 * number, so tags must never be renumbered.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PromotionMatchMission")]
	public class PromotionMatchMission : global::ProtoBuf.IExtensible
	{
        private long _MissionID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="MissionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long MissionID
        {
            get { return _MissionID; }
            set { _MissionID = value; }
        }
        private string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Description;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// Tips is declared fourth but uses tag 42. It is optional, starts as "", and is omitted
        /// while empty, so a message lacking tag 42 reads back with "".
        /// </summary>
        private string _Tips = string.Empty;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name="Tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Tips
        {
            get { return _Tips; }
            set { _Tips = value; }
        }
        private int _MinLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="MinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MinLevel
        {
            get { return _MinLevel; }
            set { _MinLevel = value; }
        }
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionMissionType _MissionType;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="MissionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionMissionType MissionType
        {
            get { return _MissionType; }
            set { _MissionType = value; }
        }
        /// <summary>
        /// MaxProgress and CurrentProgress (tag 21) are separate ints, and nothing here clamps one
        /// to the other. For example, a CurrentProgress of 7 against a MaxProgress of 5 serializes
        /// exactly as given.
        /// </summary>
        private int _MaxProgress;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="MaxProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxProgress
        {
            get { return _MaxProgress; }
            set { _MaxProgress = value; }
        }
        /// <summary>
        /// IsTimeLimit, StartTime and EndTime are all required, so the window is written even when
        /// the flag is false. The class does not compare the two times.
        /// </summary>
        private bool _IsTimeLimit;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="IsTimeLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsTimeLimit
        {
            get { return _IsTimeLimit; }
            set { _IsTimeLimit = value; }
        }
        private long _StartTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        private long _EndTime;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        private string _MissionIconID;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="MissionIconID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MissionIconID
        {
            get { return _MissionIconID; }
            set { _MissionIconID = value; }
        }
        private int _Weight;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        private string _RedirectPath;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name="RedirectPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RedirectPath
        {
            get { return _RedirectPath; }
            set { _RedirectPath = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter. protobuf-net fills it by adding to the instance
        /// returned from the getter, so callers add items rather than replace the list. An empty
        /// list writes nothing under tag 41 and reads back as an empty list, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.PromotionProp> _Props = new List<PromotionProp>();
        [global::ProtoBuf.ProtoMember(41, Name="Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DRAROVO.GoalOn.Frontend.Protocol.PromotionProp> Props
        {
            get { return _Props; }
        }
    
        /// <summary>
        /// MinCalcCount, CalcBegin and CalcEnd are plain required ints. No check keeps CalcBegin at
        /// or below CalcEnd.
        /// </summary>
        private int _MinCalcCount;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name="MinCalcCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MinCalcCount
        {
            get { return _MinCalcCount; }
            set { _MinCalcCount = value; }
        }
        private int _CalcBegin;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name="CalcBegin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CalcBegin
        {
            get { return _CalcBegin; }
            set { _CalcBegin = value; }
        }
        private int _CalcEnd;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name="CalcEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CalcEnd
        {
            get { return _CalcEnd; }
            set { _CalcEnd = value; }
        }
        /// <summary>
        /// The per-user state starts at tag 21, leaving tags 16 to 20 unused by this contract.
        /// </summary>
        private int _CurrentProgress;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name="CurrentProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CurrentProgress
        {
            get { return _CurrentProgress; }
            set { _CurrentProgress = value; }
        }
        /// <summary>
        /// Status is required, so a default value is still written under tag 22.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.PromotionMissionStatus _Status;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name="Status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DRAROVO.GoalOn.Frontend.Protocol.PromotionMissionStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        /// <summary>
        /// PerformedTime and ClaimedTime are raw longs. Being required, they are written even when
        /// 0.
        /// </summary>
        private long _PerformedTime;
        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name="PerformedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PerformedTime
        {
            get { return _PerformedTime; }
            set { _PerformedTime = value; }
        }
        private long _ClaimedTime;
        [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name="ClaimedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ClaimedTime
        {
            get { return _ClaimedTime; }
            set { _ClaimedTime = value; }
        }
        /// <summary>
        /// Links the mission to a promotion only by ID under tag 30; the class holds no reference
        /// to a PromotionCommonInfo.
        /// </summary>
        private long _PromotionID;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name="PromotionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long PromotionID
        {
            get { return _PromotionID; }
            set { _PromotionID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields from the wire are kept here, created lazily, so re-serializing does not
        /// drop them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
