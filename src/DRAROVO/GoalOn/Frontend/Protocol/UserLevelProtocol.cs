/*
 * Defines two protobuf-net message shapes for user levels. UserLevelSetting holds a level number,
 * two point values, repeated props and unlocked app modules, a roulette level and three level-up
 * reminder strings. ExperienceLog holds one operation's type, name, point values, daily cap and an
 * account date. Neither class holds logic. Their tags, 1 to 9 and 1 to 7, all fit one-byte keys,
 * and both implement IExtensible so undeclared fields survive a round trip.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UserLevelSetting")]
    public  class UserLevelSetting : global::ProtoBuf.IExtensible
    {
		
		/// <summary>
		/// Every scalar and string field is required and has no initializer, so a fresh setting
		/// holds 0 and null strings until they are set.
		/// </summary>
		public UserLevelSetting() {}
        
        private int _UserLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserLevel
        {
            get { return _UserLevel; }
            set { _UserLevel = value; }
        }
        private double _CurrentlevelMinPoints;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurrentlevelMinPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double CurrentlevelMinPoints
        {
            get { return _CurrentlevelMinPoints; }
            set { _CurrentlevelMinPoints = value; }
        }
        private double _NextLevelRequiredPoints;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"NextLevelRequiredPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double NextLevelRequiredPoints
        {
            get { return _NextLevelRequiredPoints; }
            set { _NextLevelRequiredPoints = value; }
        }
        /// <summary>
        /// Props is get-only and never null, and decoded props are appended to it. Each prop is
        /// written as its own length-delimited entry under tag 4, with key (4 &lt;&lt; 3) | 2 = 34.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UserLevelProp> _Props = new global::System.Collections.Generic.List<UserLevelProp>();
        [global::ProtoBuf.ProtoMember(4, Name=@"Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UserLevelProp> Props
        {
            get { return _Props; }
        }
        /// <summary>
        /// Each AppModule is written as a separate, unpacked varint entry under tag 5 with key 40.
        /// Three unlocked modules therefore cost three keys and three values, and an empty list
        /// writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AppModule> _UnlockAppModules = new global::System.Collections.Generic.List<AppModule>();
        [global::ProtoBuf.ProtoMember(5, Name=@"UnlockAppModules", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<AppModule> UnlockAppModules
        {
            get { return _UnlockAppModules; }
        }
        private int _RouletteLevel;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"RouletteLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RouletteLevel
        {
        	get { return _RouletteLevel;}
        	set { _RouletteLevel = value; }
        	
        }
        
        /// <summary>
        /// The three reminder strings are required but have no initializers, so a setting built in
        /// code without them holds null in each.
        /// </summary>
        private string _LevelUpRemindTitle;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"LevelUpRemindTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LevelUpRemindTitle
        {
        	get { return _LevelUpRemindTitle;}
        	set { _LevelUpRemindTitle = value; }
        }
        
        private string _LevelUpRemindSubTitle;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"LevelUpRemindSubTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LevelUpRemindSubTitle
        {
        	get { return _LevelUpRemindSubTitle;}
        	set { _LevelUpRemindSubTitle = value; }
        }
        
        private string _LevelUpRemindDescription;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"LevelUpRemindDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LevelUpRemindDescription
        {
        	get { return _LevelUpRemindDescription;}
        	set { _LevelUpRemindDescription = value; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExperienceLog")]
    public  class ExperienceLog : global::ProtoBuf.IExtensible
    {
        
		/// <summary>
		/// Every field is required, so zeros and false are still written. The class keeps no
		/// relation between TodayExperiencePoints, ExperiencePoints and DailyMaxExperiencePoints:
		/// any combination, such as 120 today against a cap of 100, serializes as given.
		/// </summary>
		public ExperienceLog() {}
        
        private int _OperationType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OperationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OperationType
        {
            get { return _OperationType; }
            set { _OperationType = value; }
        }
        /// <summary>
        /// Written as a plain varint, so a negative value such as -5 is sign-extended and takes ten
        /// bytes.
        /// </summary>
        private int _ExperiencePoints;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ExperiencePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ExperiencePoints
        {
            get { return _ExperiencePoints; }
            set { _ExperiencePoints = value; }
        }
        private int _DailyMaxExperiencePoints;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"DailyMaxExperiencePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DailyMaxExperiencePoints
        {
            get { return _DailyMaxExperiencePoints; }
            set { _DailyMaxExperiencePoints = value; }
        }
        private string _OperationName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"OperationName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string OperationName
        {
            get { return _OperationName; }
            set { _OperationName = value; }
        }
        /// <summary>
        /// Written as varint 0 or 1, and because the field is required, false is still written.
        /// </summary>
        private bool _IsFixed;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"IsFixed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsFixed
        {
            get { return _IsFixed; }
            set { _IsFixed = value; }
        }
        private int _TodayExperiencePoints;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"TodayExperiencePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TodayExperiencePoints
        {
            get { return _TodayExperiencePoints; }
            set { _TodayExperiencePoints = value; }
        }
        /// <summary>
        /// A long with no unit or epoch fixed in this code.
        /// </summary>
        private long _AccountDate;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"AccountDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long AccountDate
        {
            get { return _AccountDate; }
            set { _AccountDate = value; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
