/*
 * Builds, once in the static constructor, the protobuf file descriptor for thirteen message types
 * and ten enum types, and exposes it through a read-only property. The descriptor bytes come from
 * many string pieces that are joined in a fixed order and Base64-decoded. They are then passed to
 * the protobuf library along with type handles, parsers and property-name lists. The library pairs
 * each supplied CLR type with its declaration in those bytes by position, so the bytes and the
 * lists must describe the same types in the same order. The descriptor declares no dependency
 * files.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using dg3ypDAonQcOidMs0w;
using rE4lpnT863QnijKQK5;
using zlqCXdcKao7YZQAGFe;

namespace Hmi.Link.ProtoBufUnits
{
	/// <summary>
	/// Static holder only: nothing is instantiated, and every member is set up by the type
	/// initializer before its first use.
	/// </summary>
	public static class MqttPublishSetReflection
	{
		/// <summary>
		/// Assigned once, by the static constructor. C# runs that constructor before any static
		/// member is read, so callers never see this unset unless construction threw.
		/// </summary>
		private static FileDescriptor descriptor;

		/// <summary>
		/// Returns the shared descriptor built at type initialization; repeated reads return the
		/// same object reference.
		/// </summary>
		public static FileDescriptor Descriptor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return descriptor;
			}
		}

		/// <summary>
		/// If any step here throws, such as a FormatException from malformed Base64 or an argument
		/// error from the descriptor builder, the runtime marks the type as failed. Each later
		/// access to this class then raises TypeInitializationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MqttPublishSetReflection()
		{
			// These three setup calls run ahead of every string and type-handle lookup in this
			// constructor.
			WP6RZJql8gZrNhVA9v.prXoP4RuYp();
			WP6RZJql8gZrNhVA9v.iXLoKRSpAw();
			hHEYokUTtehNq5ji0d.Sac72hPzNmVIx();
			// The 57 pieces are fetched with arguments from 4960 to 11904 in steps of 124 and
			// concatenated before decoding, so the Base64 text is only valid as a whole. Dropping
			// or reordering one piece shifts every following byte and yields either a
			// FormatException or a corrupt descriptor.
			byte[] array = Convert.FromBase64String(WP6RZJql8gZrNhVA9v.L3hoFlcqP6(4960) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(5084) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(5208) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(5332) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(5456) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(5580) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(5704) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(5828) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(5952) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(6076) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(6200) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(6324) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(6448) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(6572) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(6696) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(6820) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(6944) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7068) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7192) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7316) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7440) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7564) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7688) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7812) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(7936) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(8060) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(8184) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(8308) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(8432) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(8556) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(8680) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(8804) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(8928) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(9052) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(9176) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(9300) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(9424) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(9548) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(9672) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(9796) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(9920) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(10044) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(10168) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(10292) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(10416) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(10540) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(10664) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(10788) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(10912) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(11036) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(11160) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(11284) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(11408) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(11532) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(11656) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(11780) + WP6RZJql8gZrNhVA9v.L3hoFlcqP6(11904));
			// FromGeneratedCode receives the decoded bytes, an empty dependency array, ten enum
			// types resolved from consecutive handle arguments, no extensions, and thirteen
			// message entries. Each entry pairs a message class with its parser and its property
			// names. The library matches those names to fields by position, so each list must
			// follow the field order in the descriptor. Some entries pass the same lookup
			// argument, for example 12222 in both ReadInfosResponse and DataPublishSet.
			// DataPublishSet alone carries a one-slot nested-type array whose slot is left null.
			descriptor = FileDescriptor.FromGeneratedCode(array, new FileDescriptor[0], new GeneratedClrTypeInfo(new Type[10]
			{
				Type.GetTypeFromHandle(kSQlZa9TWrZWUAWTnp.iK872hZtCwcb5(33554486)),
				Type.GetTypeFromHandle(kSQlZa9TWrZWUAWTnp.iK872hZtCwcb5(33554487)),
				Type.GetTypeFromHandle(kSQlZa9TWrZWUAWTnp.iK872hZtCwcb5(33554488)),
				Type.GetTypeFromHandle(kSQlZa9TWrZWUAWTnp.iK872hZtCwcb5(33554489)),
				Type.GetTypeFromHandle(kSQlZa9TWrZWUAWTnp.iK872hZtCwcb5(33554490)),
				Type.GetTypeFromHandle(kSQlZa9TWrZWUAWTnp.iK872hZtCwcb5(33554491)),
				Type.GetTypeFromHandle(kSQlZa9TWrZWUAWTnp.iK872hZtCwcb5(33554492)),
				Type.GetTypeFromHandle(kSQlZa9TWrZWUAWTnp.iK872hZtCwcb5(33554493)),
				Type.GetTypeFromHandle(kSQlZa9TWrZWUAWTnp.iK872hZtCwcb5(33554494)),
				Type.GetTypeFromHandle(kSQlZa9TWrZWUAWTnp.iK872hZtCwcb5(33554495))
			}, (Extension[])null, new GeneratedClrTypeInfo[13]
			{
				new GeneratedClrTypeInfo(typeof(MQTTSet), MQTTSet.Parser, new string[5]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12012),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12040),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12064),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12082),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12102)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(WriteMqttGeneralResponse), WriteMqttGeneralResponse.Parser, new string[2]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(4860),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(4886)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(ReadMQTTSetReq), ReadMQTTSetReq.Parser, new string[1]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12112)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(ReadAllLabelInfosReq), ReadAllLabelInfosReq.Parser, new string[2]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12138),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12156)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(ReadInfosCountResponse), ReadInfosCountResponse.Parser, new string[1]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12188)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(ReadInfosResponse), ReadInfosResponse.Parser, new string[2]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12222),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12240)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(BaseVarParam), BaseVarParam.Parser, new string[8]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12254),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12268),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12282),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12300),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12320),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12334),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12348),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12360)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(LabelInfo), LabelInfo.Parser, new string[12]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12386),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12398),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12408),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12428),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12458),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12488),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12518),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12538),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12552),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12578),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12602),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12632)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(DataPublishSet), DataPublishSet.Parser, new string[4]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12656),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12666),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12222),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12706)
				}, null, null, null, new GeneratedClrTypeInfo[1]),
				new GeneratedClrTypeInfo(typeof(LabelInfoCollection), LabelInfoCollection.Parser, new string[1]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12746)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(ReadDevInfosReq), ReadDevInfosReq.Parser, new string[1]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12138)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(ReadDevInfosResponse), ReadDevInfosResponse.Parser, new string[1]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12760)
				}, null, null, null, null),
				new GeneratedClrTypeInfo(typeof(DevInfo), DevInfo.Parser, new string[4]
				{
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12780),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12632),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12386),
					WP6RZJql8gZrNhVA9v.L3hoFlcqP6(12794)
				}, null, null, null, null)
			}));
		}
	}
}
