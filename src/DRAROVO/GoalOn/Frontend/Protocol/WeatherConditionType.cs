/*
 * Protobuf-net enum of weather conditions. Only the first member and the last carry initializers,
 * and the members between them count up by one from the first.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
	[ProtoContract(Name="WeatherConditionType")]
	public enum WeatherConditionType
	{
		/// <summary>
		/// Because this value is negative, protobuf encodes it as a ten-byte sign-extended varint.
		/// </summary>
		[ProtoEnum(Name="Weather_Not_Defined", Value=-1)]
		Weather_Not_Defined = -1,
		/// <summary>
		/// Its implicit value is -1 + 1 = 0, so default(WeatherConditionType) is Weather_Good, not
		/// Weather_Not_Defined.
		/// </summary>
		[ProtoEnum(Name="Weather_Good", Value=0)]
		Weather_Good,
		[ProtoEnum(Name="Weather_Windy", Value=1)]
		Weather_Windy,
		[ProtoEnum(Name="Weather_Stormy", Value=2)]
		Weather_Stormy,
		[ProtoEnum(Name="Weather_Rainy", Value=3)]
		Weather_Rainy,
		[ProtoEnum(Name="Weather_Snowy", Value=4)]
		Weather_Snowy,
		[ProtoEnum(Name="Weather_Very_Hot", Value=5)]
		Weather_Very_Hot,
		[ProtoEnum(Name="Weather_Heavy_Rain", Value=6)]
		Weather_Heavy_Rain,
		[ProtoEnum(Name="Weather_Light_Rain", Value=7)]
		Weather_Light_Rain,
		[ProtoEnum(Name="Weather_Cloudy", Value=8)]
		Weather_Cloudy,
		[ProtoEnum(Name="Weather_Heavy_Snow", Value=9)]
		Weather_Heavy_Snow,
		[ProtoEnum(Name="Weather_Light_Snow", Value=10)]
		Weather_Light_Snow,
		[ProtoEnum(Name="Weather_Sleet_Hail", Value=11)]
		Weather_Sleet_Hail,
		[ProtoEnum(Name="Weather_High_Wind", Value=12)]
		Weather_High_Wind,
		[ProtoEnum(Name="Weather_Light_Wind", Value=13)]
		Weather_Light_Wind,
		[ProtoEnum(Name="Weather_Sun", Value=14)]
		Weather_Sun,
		[ProtoEnum(Name="Weather_Hot", Value=15)]
		Weather_Hot,
		[ProtoEnum(Name="Weather_Mild", Value=16)]
		Weather_Mild,
		[ProtoEnum(Name="Weather_Cold", Value=17)]
		Weather_Cold,
		[ProtoEnum(Name="Weather_Fog", Value=18)]
		Weather_Fog,
		[ProtoEnum(Name="Weather_ThunderStorm", Value=19)]
		Weather_ThunderStorm,
		/// <summary>
		/// The explicit 20 equals what implicit numbering would give after Weather_ThunderStorm at
		/// 19.
		/// </summary>
		[ProtoEnum(Name="Weather_Indoor_Stadium", Value=20)]
		Weather_Indoor_Stadium = 20
	}
}
