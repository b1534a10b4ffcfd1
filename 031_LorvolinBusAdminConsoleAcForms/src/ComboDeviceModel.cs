using Lorvolin.Bus.AdminConsole.AcCommon;
using static Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;


namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	/// United with Camera and Recorder on the combo box.
	/// </summary>
	internal class ComboDeviceModel
	{
		/// <summary>
		/// Gets or sets the device type.
		/// </summary>
		/// <value>
		/// The device type.
		/// </value>
		public eSaDeviceKinds DeviceType
		{
			// DeviceType and ModelNo are stored inside one DeviceInfoBasic, so the displayed model
			// name comes from that object, not from these properties directly.
			get { return (eSaDeviceKinds)m_devInfo.DevType; }
			set { m_devInfo.DevType = (int)value; }
		}

		/// <summary>
		/// Gets or sets the model_ no.
		/// </summary>
		/// <value>
		/// The model_ no.
		/// </value>
		public int ModelNo
		{
			get { return m_devInfo.ModelNo; }
			set { m_devInfo.ModelNo = value; }
		}

		public ComboDeviceModel(eSaDeviceKinds devType, int nModelNo)
		{
			DeviceType = devType;
			ModelNo = nModelNo;
		}

		public override string ToString()
		{
			string strModelName = m_devInfo.ModelName;
			// A null or empty model name shows the "--" placeholder, so the combo box never lists
			// a blank entry.
			if (string.IsNullOrEmpty(strModelName))
			{
				strModelName = CmnForm.GetWord((int)WordId.defBarBar);

			}

			return strModelName;
		}

		protected enum WordId
		{
			Dummy = 0,
			defBarBar = 110000002,		// "--"
		}
		private DeviceInfoBasic m_devInfo = new DeviceInfoBasic();
	}
}
