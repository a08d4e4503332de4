/*
 * Declares a protobuf message type with five singular message-typed fields, numbered 1 to 5, each
 * backed by a private field and exposed through a property. It implements the library's message,
 * equality and deep-clone interfaces over them. The static constructor makes the same three setup
 * calls as MqttPublishSetReflection and then creates the shared parser with a factory for empty
 * instances.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using dg3ypDAonQcOidMs0w;
using rE4lpnT863QnijKQK5;

namespace Hmi.Link.ProtoBufUnits
{
	/// <summary>
	/// The non-generic IMessage.Descriptor is implemented explicitly, so that member is reachable
	/// only through an IMessage reference, separately from the public static Descriptor.
	/// </summary>
	public sealed class ReadAllResponse : IMessage<ReadAllResponse>, IMessage, IEquatable<ReadAllResponse>, IDeepCloneable<ReadAllResponse>
	{
		/// <summary>
		/// Created once in the static constructor and shared by all callers.
		/// </summary>
		private static readonly MessageParser<ReadAllResponse> _parser;

		/// <summary>
		/// Library type that holds fields whose numbers are not among the five declared here.
		/// </summary>
		private UnknownFieldSet _unknownFields;

		/// <summary>
		/// Field numbers identify each field in the encoded form and must stay unique within the
		/// message. A length-delimited field such as number 1 is keyed on the wire as (1 &lt;&lt;
		/// 3) | 2 = 10, and number 5 as (5 &lt;&lt; 3) | 2 = 42.
		/// </summary>
		public const int SystemInfoFieldNumber = 1;

		private ReadSystemInfoResponse systemInfo_;

		public const int NetSettintgFieldNumber = 2;

		private NetSettingUnit netSettintg_;

		public const int VncSetFieldNumber = 3;

		private VNCSetInfos vncSet_;

		public const int TransmissionSetFieldNumber = 4;

		private VPNTransmission transmissionSet_;

		public const int MqttSetFieldNumber = 5;

		private MQTTSet mqttSet_;

		[DebuggerNonUserCode]
		public static MessageParser<ReadAllResponse> Parser
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default(MessageParser<ReadAllResponse>);
			}
		}

		[DebuggerNonUserCode]
		public static MessageDescriptor Descriptor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default(MessageDescriptor);
			}
		}

		[DebuggerNonUserCode]
		MessageDescriptor IMessage.Descriptor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public ReadAllResponse()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public ReadAllResponse(ReadAllResponse other)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public ReadAllResponse Clone()
		{
			return null;
		}

		[DebuggerNonUserCode]
		public ReadSystemInfoResponse SystemInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[DebuggerNonUserCode]
		public NetSettingUnit NetSettintg
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[DebuggerNonUserCode]
		public VNCSetInfos VncSet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[DebuggerNonUserCode]
		public VPNTransmission TransmissionSet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[DebuggerNonUserCode]
		public MQTTSet MqttSet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public override bool Equals(object other)
		{
			return default(bool);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public bool Equals(ReadAllResponse other)
		{
			return default(bool);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public override int GetHashCode()
		{
			return default(int);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public override string ToString()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public void WriteTo(CodedOutputStream output)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public int CalculateSize()
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public void MergeFrom(ReadAllResponse other)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerNonUserCode]
		public void MergeFrom(CodedInputStream input)
		{
		}

		/// <summary>
		/// Runs before the first use of any static member, so the parser exists before anything can
		/// ask for it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ReadAllResponse()
		{
			WP6RZJql8gZrNhVA9v.prXoP4RuYp();
			WP6RZJql8gZrNhVA9v.iXLoKRSpAw();
			hHEYokUTtehNq5ji0d.Sac72hPzNmVIx();
			// The factory returns a fresh instance on each call, so every parse starts from empty
			// fields and parsed messages share no state.
			_parser = new MessageParser<ReadAllResponse>(() => new ReadAllResponse());
		}
	}
}
