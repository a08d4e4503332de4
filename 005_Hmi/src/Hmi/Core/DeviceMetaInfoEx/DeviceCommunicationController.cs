/*
 * Reads a list of device objects one at a time and packs the raw byte responses, plus an error
 * flag, into a DeviceCommunicationResult. Before any object is read, the connection-ensurer object
 * is read as a probe. If the probe fails, the result comes back at once with the error flag set. A
 * failed object read triggers the probe again. This tells a single failed object apart from a lost
 * connection, and a lost connection ends the loop.
 */
using DeviceMetaInfo.FieldDeviceIdentification.Communication;
using DeviceMetaInfo.FieldDeviceIdentification.Interfaces;
using HMI.Base.Communication;
using HMI.Core.DeviceAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


using HMI.Core.Utils;

namespace HMI.Core.DeviceMetaInfoEx
{
	/// <summary>
	/// DeviceCommunicationController for simple type of communication result "byte[] * Bool"
	/// </summary>
	public class DeviceCommunicationController : IDeviceCommunicationController
	{
		private readonly IDeviceCommunication m_deviceCommunication;
		/// <summary>
		/// Read only as a connection probe, before the loop and after each failed object read. Its
		/// data is ignored.
		/// </summary>
		private readonly IDeviceObject m_connectionEnsurer;
		private readonly string m_communicationId;



		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceCommunicationController"/> class.
		/// </summary>
		/// <param name="deviceCommunication">The device communication.</param>
		/// <param name="connectionEnsurer">The connection ensurer.</param>
		/// <param name="communicationId">The communication identifier.</param>
		/// <exception cref="System.ArgumentNullException">deviceCommunication</exception>
		public DeviceCommunicationController(IDeviceCommunication deviceCommunication, IDeviceObject connectionEnsurer, string communicationId)
		{
			var deviceCommunication1 = deviceCommunication;
			if (deviceCommunication == null)
			{
				throw new ArgumentNullException("deviceCommunication");
			}
			m_deviceCommunication = deviceCommunication1;
			var connectionEnsurer1 = connectionEnsurer;
			if (connectionEnsurer == null)
			{
				throw new ArgumentNullException("connectionEnsurer");
			}
			m_connectionEnsurer = connectionEnsurer1;
			var communicationId1 = communicationId;
			if (communicationId == null)
			{
				throw new ArgumentNullException("communicationId");
			}
			m_communicationId = communicationId1;
		}

		/// <summary>
		/// Reads the specified object infos.
		/// </summary>
		/// <param name="objectInfos">The object infos.</param>
		/// <returns>the communication result</returns>
		public async Task<ICommunicationResult> Read(List<GdcObjectInfo> objectInfos)
		{
			var communicationResult = new DeviceCommunicationResult();

			var (connectionStatus, _) = await m_deviceCommunication.ReadAsync(m_connectionEnsurer, null, -1, m_communicationId, null, false);
			// When the probe fails, the early return leaves receivedResponses unset.
			communicationResult.CommunicationErrorOccured = connectionStatus != RequestStatus.Success;
			if (connectionStatus != RequestStatus.Success)
			{
				return communicationResult;
			}

			var responses = new List<byte[]>(objectInfos.Count);
			for (int index = 0; index < objectInfos.Count; index++)
			{
				var objectId = new DefaultGdcDeviceObjectId { ObjNo = objectInfos[index].ObjectNo, SubNo = objectInfos[index].SubNo };
				// The null placeholder keeps responses index-aligned with objectInfos, so an
				// object that fails to read stays null.
				responses.Add(null);

				var (objectStatus, data) = await m_deviceCommunication.ReadAsync(objectId, null, -1, m_communicationId, null, false);
				if (objectStatus == RequestStatus.Success)
				{
					responses[index] = data;
					continue;
				}

				// Example: with three objects, if object 1 fails and this probe succeeds, the loop
				// continues and yields [data, null, data]. If the probe fails, the loop stops with
				// [data, null] and the flag set.
				var (ensureStatus, _) = await m_deviceCommunication.ReadAsync(m_connectionEnsurer, null, -1, m_communicationId, null, false);
				communicationResult.CommunicationErrorOccured = ensureStatus != RequestStatus.Success;
				if (communicationResult.CommunicationErrorOccured)
				{
					break;
				}
			}

			// This list can be shorter than objectInfos when the loop broke early.
			communicationResult.receivedResponses = responses;
			return communicationResult;
		}
	}
}
