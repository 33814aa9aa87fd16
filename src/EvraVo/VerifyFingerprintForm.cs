using System;
using System.Windows.Forms;

namespace EvraVo
{
    public partial class VerifyFingerprintForm : Form
    {
        /// <summary>
        /// Supplies the card templates FP1 and FP2 and receives MatchResult when verification ends.
        /// </summary>
        private PersonalInfo personalInfo = null;
        /// <summary>
        /// Held in a field for the life of the form, so the instance passed to the native callback
        /// is not collected while the scanner can still call it.
        /// </summary>
        private OnReceiveCommandNotificationDelegate onCommandNotificationDelegate = null;
        private OnCloseFormDelegate onCloseFormDelegate = null;

        private const int MSO_OK = 0; /*!< operation valid */
        /// <summary>
        /// Shares the value -1 with MSOERR_INTERNAL, so the first branch of the failure mapping
        /// also catches internal errors and reports them as "Internal error.".
        /// </summary>
        private const int MSO_INSUFFICIENT_BUFFER = -1; /*!< Input tamplate size is smaller than original. */
        private const int MSOERR_INTERNAL = -1; /*!< internal Ralsalio error */
        private const int MSOERR_PROTOCOLE = -2; /*!< communication protocol error */
        private const int MSOERR_CONNECT = -3; /*!< PC communication error */
        private const int MSOERR_CLOSE_COM = -4; /*!< communication close error */
        private const int MSOERR_BADPARAMETER = -5; /*!< controsle des parametres  */
        private const int MSOERR_MEMORY_PC = -6; /*!< memoire pc error */
        private const int MSOERR_MEMORY_DEVICE = -7; /*!< device memory error */
        private const int MSOERR_NO_HIT = -8; /*!< verification failed */
        private const int MSOERR_STATUS = -9; /*!< not used */
        private const int MSOERR_DB_FULL = -10; /*!< no more room for enrollment */
        private const int MSOERR_DB_EMPTY = -11; /*!< not used */
        private const int MSOERR_ALREADY_ENROLLED = -12; /*!< not used */
        private const int MSOERR_BASE_NOT_FOUND = -13; /*!< database not found. check the adequation between the biometric device and the database version */
        private const int MSOERR_BASE_ALREADY_EXISTS = -14; /*!< attempt to replace an existing database */
        private const int MSOERR_NO_ASSOCIATED_DB = -15; /*!< missing database for methods that need it. Use MSO_GetDatabase to get a database */
        private const int MSOERR_NO_ASSOCIATED_DEVICE = -16; /*!< connection error with the biometric device */
        private const int MSOERR_INVALID_TEMPLATE = -17; /*!< invalid or corrupted template */
        private const int MSOERR_NOT_IMPLEMENTED = -18; /*!< not implemented yet */
        private const int MSOERR_TIMEOUT = -19; /*!< acquisition or selection time out expired */
        private const int MSOERR_NO_REGISTERED_TEMPLATE = -20; /*!< no template registered */
        private const int MSOERR_FIELD_NOT_FOUND = -21; /*!< missing field  */
        private const int MSOERR_CORRUPTED_CLASS = -22; /*!< RalsalioSmart or MSO class error */
        private const int MSOERR_TO_MANY_TEMPLATE = -23; /*!< too many templates to be handled */
        private const int MSOERR_TO_MANY_FIELD = -24; /*!< too many fields to be handled */
        private const int MSOERR_MIXED_TEMPLATE = -25; /*!< mix of different template versions */
        private const int MSOERR_CMDE_ABORTED = -26; /*!< user has aborted acquisition */
        private const int MSOERR_INVALID_PK_FORMAT = -27; /*!< not used */
        private const int MSOERR_SAME_FINGER = -28; /*!< not used */
        private const int MSOERR_OUT_OF_FIELD = -29; /*!< not used */
        private const int MSOERR_INVALID_USER_ID = -30; /*!< database too big during import  */
        private const int MSOERR_INVALID_USER_DATA = -31; /*!< output buffer too small */
        private const int MSOERR_FIELD_INVALID = -32; /*!< not used */
        private const int MSOERR_USER_NOT_FOUND = -33; /*!< not used */
        private const int MSOERR_COM_NOT_OPEN = -34; /*!< communication channel closed */
        private const int MSOERR_ELT_ALREADY_PRESENT = -35; /*!< not used */
        private const int MSOERR_NOCALLTO_DBQUERRYFIRST = -36; /*!< not used */
        private const int MSOERR_USER = -37; /*!< user error */
        private const int MSOERR_BAD_COMPRESSION = -38; /*!< not used */
        private const int MSOERR_SECU = -39; /*!< security exception */
        private const int MSOERR_CERTIF_UNKNOW = -40; /*!< unknowned certificate */
        private const int MSOERR_INVALID_CLASS = -41; /*!< invalid class */
        private const int MSOERR_USB_DEVICE_NAME_UNKNOWN = -42; /*!< device not found */
        private const int MSOERR_CERTIF_INVALID = -43; /*!< invalid certificate */
        private const int MSOERR_SIGNER_ID = -44; /*!< not used */
        private const int MSOERR_SIGNER_ID_INVALID = -45; /*!< not used */
        private const int MSOERR_FFD = -46; /*!< false finger detected */
        private const int MSOERR_MOIST_FINGER = -47; /*!< moist finger or sensor */
        private const int MSOERR_NO_SERVER = -48; /*!< no server available with device */
        private const int MSOERR_OTP_NOT_INITIALIZED = -49; /*!< no OTP initialized with sensor */
        private const int MSOERR_OTP_PIN_NEEDED = -50; /*!< wrong OTP pin code */
        private const int MSOERR_OTP_REENROLL_NOT_ALLOWED = -51; /*!< OTP renewal not allowed */
        private const int MSOERR_OTP_ENROLL_FAILED = -52; /*!< OTP enrollment failed */
        private const int MSOERR_OTP_IDENT_FAILED = -53; /*!< not used */
        private const int MSOERR_NO_MORE_OTP = -54; /*!< not used */
        private const int MSOERR_OTP_NO_HIT = -55; /*!< fingerprint do not match any OTP in biometric device */
        private const int MSOERR_OTP_ENROLL_NEEDED = -56; /*!< Try to match a fingerprint with OTP when no OTP enrolled. */
        private const int MSOERR_DEVICE_LOCKED = -57; /*!< Ralsalio biometric device locked  */
        private const int MSOERR_DEVICE_NOT_LOCK = -58; /*!< Ralsalio biometric device not locked.  */
        private const int MSOERR_OTP_LOCK_GEN_OTP = -59; /*!< Ralsalio biometric device locked to one person. Impossible to generate OTP. */
        private const int MSOERR_OTP_LOCK_SET_PARAM = -60; /*!< Ralsalio biometric device locked to one person. Impossible to change parameters. */
        private const int MSOERR_OTP_LOCK_ENROLL = -61; /*!< Ralsalio biometric device locked to one person. Impossible to enrol a new person. */

        private delegate void OnCloseFormDelegate();
        private delegate void OnUpdateMessageDelegate(string message);


        public VerifyFingerprintForm(PersonalInfo info)
        {
            InitializeComponent();
            personalInfo = info;

            // Create delegate
            onCommandNotificationDelegate = new OnReceiveCommandNotificationDelegate(OnReceiveCommandNotification);
        }

        #region Fingerprint related methods

        private void UpdateMessage(string message)
        {
            lbMsg.Text = message;
        }

        /// <summary>
        /// This method is used as a closing form delegate
        /// </summary>
        private void CloseForm()
        {
            this.Close();
        }

        private void OnReceiveCommandNotification(int command)
        {
            RALSALIO_COMMAND commandType = (RALSALIO_COMMAND)command;

            string strMessage = string.Empty;
            switch (commandType)
            {
                case RALSALIO_COMMAND.RALSALIO_MOVE_NO_FINGER:
                    // No finger has been detected
                    strMessage = "No finger";
                    break;
                case RALSALIO_COMMAND.RALSALIO_MOVE_FINGER_UP:
                    // Sensor too high on finger
                    strMessage = "Move finger up";
                    break;
                case RALSALIO_COMMAND.RALSALIO_MOVE_FINGER_DOWN:
                    // Sensor too low on finger
                    strMessage = "Move finger down";
                    break;
                case RALSALIO_COMMAND.RALSALIO_MOVE_FINGER_LEFT:
                    // Sensor too far right on finger
                    strMessage = "Move finger left";
                    break;
                case RALSALIO_COMMAND.RALSALIO_MOVE_FINGER_RIGHT:
                    // Sensor too far left on finger
                    strMessage = "Move finger right";
                    break;
                case RALSALIO_COMMAND.RALSALIO_PRESS_FINGER_HARDER:
                    // Not enough data has been acquired, finger should be pressed harder
                    strMessage = "Press harder";
                    break;
                case RALSALIO_COMMAND.RALSALIO_LATENT:
                    // Useful only for BIP sensor (MSO100) - (Enhanced Latent Detection Mode)
                    // Not enough finger contact with sensor, less than 25% of sensor surface size
                    break;
                case RALSALIO_COMMAND.RALSALIO_REMOVE_FINGER:
                    // Finger should be removed from sensor
                    strMessage = "Remove finger";
                    break;
                case RALSALIO_COMMAND.RALSALIO_FINGER_OK:
                    // Fingerprint has been captured
                    strMessage = "Fingerprint captured";
                    break;
            }

            // Update message
            // The scanner callback may arrive off the UI thread, so the label update is marshalled
            // through Invoke. An unlisted command, including RALSALIO_LATENT, leaves strMessage
            // empty and clears the label.
            this.Invoke(new OnUpdateMessageDelegate(UpdateMessage), new object[] { strMessage });
        }

        #endregion

        #region Events
        private void VerifyFingerprintForm_Load(object sender, EventArgs e)
        {
            // Verification starts from the first timer tick and not from Load, so the form is
            // already on screen when the blocking scanner call begins.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Verify fingerprint
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The first tick fires 1500 ms after load (designer interval). Raising the interval
            // here keeps the timer from firing again while the blocking verification below runs;
            // only a retry drops it back to 1000 ms.
            timer1.Interval = 100000000;   // delay the timer

            // Initialize
            MORPHOAPI.MSO_Initialize(picFingerprint.Handle, lbMsg.Handle);
            MORPHOAPI.MSO_SetCommandNotificationCallback(this.onCommandNotificationDelegate);

            // Add templates to verification list
            byte TemplateOrder = 0;
            // Each non-null template is added with a fixed length of 512 bytes. If both FP1 and
            // FP2 are null, nothing is added and verification runs with an empty list.
            if (this.personalInfo.FP1 != null)
                MORPHOAPI.MSO_AddTemplateItem(1, this.personalInfo.FP1, 512, ref TemplateOrder);

            if (this.personalInfo.FP2 != null)
                MORPHOAPI.MSO_AddTemplateItem(1, this.personalInfo.FP2, 512, ref TemplateOrder);

            // Passed by reference as a placeholder; its value is not read after the call.
            IntPtr priorFingerQualityPtr = new IntPtr(); // Not implemented yet, so give dummy data
            // Blocks until the scanner matches, fails, times out or is aborted; the result is one
            // of the MSO_/MSOERR_ codes declared above.
            int result = MORPHOAPI.MSO_VerifyFingerprint(ref priorFingerQualityPtr);

            // Finish verification process, clear verification lists
            MORPHOAPI.MSO_ClearTemplateList();

            // Do clean up
            this.picFingerprint.Image = null;

            string strMessage = string.Empty;

            if (result == MSO_OK)
            {
                // MatchResult is the only result that callers can read back, through the shared
                // PersonalInfo: "OK", "ABORTED" or "FAIL".
                personalInfo.MatchResult = "OK";
                MessageBox.Show(this, "Fingerprint matched.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.Invoke(new OnCloseFormDelegate(CloseForm));
            }
            else
            {
                strMessage = "Verification failed.";
                // An abort closes the form without the failure message or the retry prompt. The
                // later MSOERR_CMDE_ABORTED branch in the failure mapping is never reached,
                // because aborts never take this else path.
                if (result == MSOERR_CMDE_ABORTED) // User cancelled
                {
                    personalInfo.MatchResult = "ABORTED";

                    this.Invoke(new OnCloseFormDelegate(CloseForm));
                }
                else // Failed, ask for retry
                {
                    personalInfo.MatchResult = "FAIL";

                    // Codes not listed here fall through to the generic message; the dialog still
                    // reports failure and offers a retry.
                    if (result == MSO_INSUFFICIENT_BUFFER)
                        strMessage = "Internal error.";
                    else if (result == MSOERR_INVALID_TEMPLATE)
                        strMessage = "Template is not valid.";
                    else if (result == MSOERR_TIMEOUT)
                        strMessage = "Scanning timeout.";
                    else if (result == MSOERR_NO_HIT)
                        strMessage = "Fingerprint not match.";
                    else if (result == MSOERR_FFD)
                        strMessage = "False Finger Detected.";
                    else if (result == MSOERR_MOIST_FINGER)
                        strMessage = "Finger too moist or scanner is wet.";
                    else if (result == MSOERR_NO_REGISTERED_TEMPLATE)
                        strMessage = "Template not registered.";
                    else if (result == MSOERR_MIXED_TEMPLATE)
                        strMessage = "Template contains mixed formats.";
                    else if (result == MSOERR_CMDE_ABORTED)
                        strMessage = "Verification aborted.";
                    else if (result == MSOERR_PROTOCOLE)
                        strMessage = "Communication protocol error.";
                    else if (result == MSOERR_CORRUPTED_CLASS)
                        strMessage = "Class corrupted.";
                    else if (result == MSOERR_BADPARAMETER)
                        strMessage = "The matching threshold value or timeout value is out of range or there is no biometric input data.";
                    else
                        strMessage = "Ralsalio general error.";

                    MessageBox.Show(this, strMessage, "Result", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Only an explicit No closes the form. Otherwise the timer stays enabled and
                    // the next tick, 1000 ms later, starts a new verification.
                    if (MessageBox.Show("Try to verify finger again?", "Result", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        this.Invoke(new OnCloseFormDelegate(CloseForm));

                        return;
                    }
                    else
                    {
                        timer1.Interval = 1000; // retry
                    }
                }
            }

            // Update label
            lbMsg.Text = "Place your finger on reader.";
        }

        #endregion

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Cancels a verification already in progress; MSO_VerifyFingerprint then returns
            // MSOERR_CMDE_ABORTED and the tick handler closes the form with MatchResult "ABORTED".
            MORPHOAPI.MSO_AbortVerify();
        }
    }
}
