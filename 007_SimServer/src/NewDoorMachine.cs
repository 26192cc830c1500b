/*
 * Holds one door machine's name, address, port, system number, camera channel and connection flag
 * as a data contract, so every DataMember property is serialized by the data contract serializer.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SimServer
{
	[DataContract]
	public class NewDoorMachine
	{
		private string _Name;

		private string _IP;

		/// <summary>
		/// Port is kept as text and is neither parsed nor range-checked here.
		/// </summary>
		private string _Port;

		private string _SysNO;

		/// <summary>
		/// A new instance reports not connected until ConnectStatus is set.
		/// </summary>
		private bool _ConnectStatus = false;

		private string _CameraChannelNO;

		[DataMember]
		public string SysNO
		{
			get
			{
				return _SysNO;
			}
			set
			{
				_SysNO = value;
			}
		}

		[DataMember]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		[DataMember]
		public string IP
		{
			get
			{
				return _IP;
			}
			set
			{
				_IP = value;
			}
		}

		[DataMember]
		public string Port
		{
			get
			{
				return _Port;
			}
			set
			{
				_Port = value;
			}
		}

		[DataMember]
		public bool ConnectStatus
		{
			get
			{
				return _ConnectStatus;
			}
			set
			{
				_ConnectStatus = value;
			}
		}

		[DataMember]
		public string CameraChannelNO
		{
			get
			{
				return _CameraChannelNO;
			}
			set
			{
				_CameraChannelNO = value;
			}
		}
	}
}
