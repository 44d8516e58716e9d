/*
 * Protobuf-net enum of account kinds. Every nonzero value is a distinct power of two, 1 through
 * 1024, each using one bit. The enum has no Flags attribute, so a bitwise combination of members
 * matches no named member.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
	[ProtoContract(Name="UserType")]
	public enum UserType
	{
		[ProtoEnum(Name="Unknown", Value=0)]
		Unknown,
		[ProtoEnum(Name="ServerUser", Value=1)]
		ServerUser,
		[ProtoEnum(Name="RegisteredUser", Value=2)]
		RegisteredUser,
		/// <summary>
		/// Explicit values start here. ServerUser and RegisteredUser get 1 and 2 from implicit
		/// numbering after Unknown.
		/// </summary>
		[ProtoEnum(Name="MobileUser", Value=4)]
		MobileUser = 4,
		[ProtoEnum(Name="GuestUser", Value=8)]
		GuestUser = 8,
		[ProtoEnum(Name="SocialUser", Value=16)]
		SocialUser = 16,
		[ProtoEnum(Name="PartnerUser", Value=32)]
		PartnerUser = 32,
		[ProtoEnum(Name="WeChatUser", Value=64)]
		WeChatUser = 64,
		[ProtoEnum(Name="FaceBookUser", Value=128)]
		FaceBookUser = 128,
		[ProtoEnum(Name="TwitterUser", Value=256)]
		TwitterUser = 256,
		[ProtoEnum(Name="GameCenterUser", Value=512)]
		GameCenterUser = 512,
		[ProtoEnum(Name="GooglePlayUser", Value=1024)]
		GooglePlayUser = 1024
	}
}
