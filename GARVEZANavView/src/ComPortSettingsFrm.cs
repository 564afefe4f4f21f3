/*
 * Stores the port and baud rate that the combo-box handlers set and that the apply and connect
 * handlers pass on.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

namespace GARVEZA.NavView {
	public partial class ComPortSettingsFrm : System.Windows.Forms.Form {
		String	m_comPort;
		int		m_baudRate;

		public String ComPort {
			get { return m_comPort; }
			set { m_comPort = value; }
		}
		public int BaudRate {
			get { return m_baudRate; }
			set { m_baudRate = value; }
		}
		public ComPortSettingsFrm(int[] supportBauds) {
			InitializeComponent();
			// The designer's baud items are replaced by the given rates; an empty array leaves the
			// list empty, so no baud rate can be selected.
			cmbBaudRate.Items.Clear();
			foreach (int s in supportBauds) {
				cmbBaudRate.Items.Add(s.ToString());
			}
		}
	}
}
