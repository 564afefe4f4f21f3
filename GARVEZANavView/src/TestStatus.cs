/*
 * Holds pass/fail flags for six checks, a Cal and a Verify result for each of the Temp, Inertial
 * and Mag stages. Each flag is a plain read/write property over its own private field, with no
 * validation or link between flags.
 */
namespace GARVEZA.NavView {
    public class TestStatus {
        /// <summary>
        /// Bool fields start as false, so a new instance reports every check as not passed until a
        /// caller sets it.
        /// </summary>
        private bool m_tempCalPass;
        public bool TempCalPass {
            get { return m_tempCalPass; }
            set { m_tempCalPass = value; }
        }

        private bool m_tempVerifyPass;
        public bool TempVerifyPass {
            get { return m_tempVerifyPass; }
            set { m_tempVerifyPass = value; }
        }

        private bool m_inertialCalPass;
        public bool InertialCalPass {
            get { return m_inertialCalPass; }
            set { m_inertialCalPass = value; }
        }

        private bool m_inertialVerifyPass;
        public bool InertialVerifyPass {
            get { return m_inertialVerifyPass; }
            set { m_inertialVerifyPass = value; }
        }

        private bool m_magCalPass;
        public bool MagCalPass {
            get { return m_magCalPass; }
            set { m_magCalPass = value; }
        }

        private bool m_magVerifyPass;
        public bool MagVerifyPass {
            get { return m_magVerifyPass; }
            set { m_magVerifyPass = value; }
        }
    }
}
