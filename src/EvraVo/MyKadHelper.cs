namespace EvraVo
{
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Wrapper for Card Reader APIs
	/// </summary>
	public class MyKadApi
	{

        #region MyKad

        // MyKad - Get race
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetRace(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] race,
                        ref nint size);

        // MyKad - Get address1
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetAddress1(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] address,
                                ref nint size);

        // MyKad - Get address2
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetAddress2(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] address,
                                ref nint size);

        // MyKad - Get address3
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetAddress3(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] address,
                                ref nint size);

        // MyKad - Get postcode
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetPostcode(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] postcode,
                                ref nint size);

        // MyKad - Get city
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetCity(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] city,
                        ref nint size);

        // MyKad - Get state
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetState(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] state,
                        ref nint size);

        // MyKad - Get religion
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetReligion(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] religion,
                        ref nint size);

        // MyKad - Get citizenship status
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetCitizenshipStatus(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] citizenship,
                        ref nint size);

        // MyKad - Get east Malaysian origin
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetEastMalOrigin(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] eastMalOrigin,
                        ref nint size);

        // MyKad - Get hand code
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetHandCode(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] handcode,
                        ref nint size);

        // MyKad - Get photo
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetPhoto(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] photo,
                        ref nint size);

        // MyKad - Get gender
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetGender(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] gender,
                        ref nint size);

        // MyKad - Get fingerprint minutiae
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKad_GetFingerPrint(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] minutiae,
                        ref nint size);

        #endregion // MyKad

        #region MyKid

        // MyKid - Get JPN1 Version
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_JPN1_Version(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] version,
                        ref nint size);

        // MyKid - Get birth certificate number
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetBirthCertNo(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] birthCertNo,
                        ref nint size);

        // MyKid - Get KPT number
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetKPTNo(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] kptNo,
                        ref nint size);

        // MyKid - Get name
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetName(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] name,
                        ref nint size);

        // MyKid - Get gender
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetGender(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] gender,
                        ref nint size);

        // MyKid - Get citizenship
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetCitizenship(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] citizenship,
                        ref nint size);

        // MyKid - Get birth state
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetBirthState(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] birthState,
                        ref nint size);

        // MyKid - Get address1
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetAddress1(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] address1,
                        ref nint size);

        // MyKid - Get address2
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetAddress2(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] address2,
                        ref nint size);

        // MyKid - Get address3
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetAddress3(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] address3,
                        ref nint size);

        // MyKid - Get postcode
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetPostcode(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] postcode,
                        ref nint size);

        // MyKid - Get city
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetCity(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] city,
                        ref nint size);

        // MyKid - Get state
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetState(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] state,
                        ref nint size);

        // MyKid - Get father religion
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetFatherReligion(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] religion,
                        ref nint size);

        // MyKid - Get mother religion
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetMotherReligion(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] religion,
                        ref nint size);

        // MyKid - Get JPN2 version
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_JPN2_Version(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] version,
                        ref nint size);

        // MyKid - Get date of birth
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetDateOfBirth(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] dateOfBirth,
                        ref nint size);

        // MyKid - Get time of birth
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetTimeOfBirth(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] timeOfBirth,
                        ref nint size);

        // MyKid - Get place of birth1
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetPlaceOfBirth1(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] placeOfBirth,
                        ref nint size);

        // MyKid - Get place of birth2
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetPlaceOfBirth2(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] placeOfBirth,
                        ref nint size);

        // MyKid - Get registration date
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetRegistrationDate(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] regDate,
                        ref nint size);

        // MyKid - Get new name
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetNewName(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] newName,
                        ref nint size);

        // MyKid - Get new address1
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetNewAddress1(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] address,
                        ref nint size);

        // MyKid - Get new address2
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetNewAddress2(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] address,
                        ref nint size);

        // MyKid - Get new address3
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetNewAddress3(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] address,
                        ref nint size);

        // MyKid - Get new postcode
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetNewPostcode(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] postcode,
                        ref nint size);

        // MyKid - Get new city
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetNewCity(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] city,
                        ref nint size);

        // MyKid - Get new state
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetNewState(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] state,
                        ref nint size);

        // MyKid - Get mother KPT number
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetMotherKPT(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] kptNo,
                        ref nint size);

        // MyKid - Get mother document number
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetMotherDocNo(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] docNo,
                        ref nint size);

        // MyKid - Get mother document type
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetMotherDocType(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] docType,
                        ref nint size);

        // MyKid - Get mother date of birth
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetMotherDOB(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] dob,
                        ref nint size);

        // MyKid - Get mother resident type
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetMotherResidentType(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] residentType,
                        ref nint size);

        // MyKid - Get mother race
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetMotherRace(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] race,
                        ref nint size);

        // MyKid - Get father KPT number
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetFatherKPT(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] kptNo,
                        ref nint size);

        // MyKid - Get father document number
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetFatherDocNo(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] docNo,
                        ref nint size);

        // MyKid - Get father document type
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetFatherDocType(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] docType,
                        ref nint size);

        // MyKid - Get father date of birth
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetFatherDOB(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] dob,
                        ref nint size);

        // MyKid - Get father resident type
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetFatherResidentType(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] residentType,
                        ref nint size);

        // MyKid - Get father race
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetFatherRace(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] race,
                        ref nint size);

        // MyKid - Get registration location
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetRegistrationLocation(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] regLocation,
                        ref nint size);

        // MyKid - Get mother name
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetMotherName(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] motherName,
                        ref nint size);

        // MyKid - Get father name
        [DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MyKid_GetFatherName(
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
				byte[] fatherName,
                        ref nint size);

        #endregion // MyKid

        #region GENERIC


		// Get Card Type
		[DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetCardType();

		// Read MyKid
		[DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern int ReadMyKid();

		// Reset Buffer
		[DllImport("Library.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int ResetBuffer();

        #endregion
    }

    /// <summary>
    /// Matches the integer returned by GetCardType; 0 means no card or an unrecognised one, and
    /// callers should read nothing in that case.
    /// </summary>
    public enum CardType
    {
        UNKNOWN = 0,
        MYKAD = 1,
        MYKID = 2
    };

    /// <summary>
    /// Text fields of the first identity file on an adult card. Every field is kept as a string,
    /// dates and numbers included, so parsing and validation are left to the caller.
    /// </summary>
    public struct JPNEF01
    {
        /// <summary>
        /// Version and Size repeat at the head of every file struct and describe the file itself,
        /// not the holder.
        /// </summary>
        public string Version;   // MyKad - Version of the EF01
        public string Size;       // MyKad - Size of the EF01
        public string OriginalName;   // MyKad - Holder original name
        public string GMPCName;   // MyKad - Holder's name in Government Multi Purpose Card
        public string KPTShortName;   // MyKad - Abbreviated name of the Holder in KPT
        public string IDNumber;   // MyKad - New IC Number
        public string Gender;   // MyKad - Gender
        public string OldIDNumber;   // MyKad - Old IC No
        public string BirthDate;   // MyKad - Date of Birth
        public string BirthPlace;   // MyKad - Place of Birth
        public string DateIssued;   // MyKad - Date of card issue
        public string Citizenship;   // MyKad - Holder citizenship
        public string Race;   // MyKad - Holder race
        public string Religion;   // MyKad - Holder religion that is not in IDP
        public string EastMalaysianOrigin;   // MyKad - Origin state
        public string RJ;   // MyKad - Family member status
        public string KT;   // MyKad - Holder occupation status
        public string OtherIDNumber;   // MyKad - ID for other documents
        public string CategoryType;   // MyKad - Category type to be used in forms
        public string CardVersionNumber;   // MyKad - Card version number
        public string GreenCardExpiryDate;   // MyKad - Expiry date for foreign green IC
        public string GreenCardNationality;   // MyKad - Nationality of a foreign green IC
    }

    /// <summary>
    /// Photo file. The image is held in a string, so the caller chooses how its bytes were encoded
    /// before storing it here.
    /// </summary>
    public struct JPNEF02
    {
        public string Version;
        public string Size;
        public string Photo;    // MyKad - Photo of the Holder
    }

    /// <summary>
    /// Fingerprint file. Thumbprint is the template that is loaded into the sensor for
    /// verification.
    /// </summary>
    public struct JPNEF03
    {
        public string Version;
        public string Size;
        public string HandCode;    // MyKad - Bitmap of MINEX Template
        public string Thumbprint;    // MyKad - Right Thumbprint of the Holder
    }

    /// <summary>
    /// Address file. Address lines 1 to 3 are kept separate so they round-trip to the card layout
    /// unchanged.
    /// </summary>
    public struct JPNEF04
    {
        public string Version;
        public string Size;
        public string Address1;    // MyKad - Holder's address line 1
        public string Address2;    // MyKad - Holder's address line 2
        public string Address3;    // MyKad - Holder's address line 3
        public string Postcode;    // MyKad - Postcode of the Holder's address
        public string City;    // MyKad - City of the Holder's address
        public string State;    // MyKad - State of the Holder's address
        public string CardStatus;    // MyKad - Status of the Holder's Card
    }

    public struct JPNEF05
    {
        public string Version;
        public string Size;
        public string SocsoNumber;    // MyKad - Socso number of the Holder's
    }

    /// <summary>
    /// Registration file. DateOfReg is raw card text and is not converted to a date.
    /// </summary>
    public struct JPNEF06
    {
        public string Version;
        public string Size;
        public string LocalityCode;    // MyKad - Locality code for police roadblocks
        public string DateOfReg;    // MyKad - The card's date of registration
    }

    /// <summary>
    /// Raw contents of the six files, one string each, for callers that want the undivided data and
    /// not the parsed structs above.
    /// </summary>
    public struct JPN
    {
        public string EF01;
        public string EF02;
        public string EF03;
        public string EF04;
        public string EF05;
        public string EF06;
    }
	
	
/// <summary>
/// Receives the sensor's guidance codes during capture. The int maps onto RALSALIO_COMMAND by
/// position. It may be raised on a thread other than the UI thread, so form updates should be
/// marshalled with Invoke.
/// </summary>
public delegate void OnReceiveCommandNotificationDelegate(int command);

/// <summary>
/// The order sets the numbers from 0 to 8 and must match the codes the sensor sends; do not reorder
/// or insert members.
/// </summary>
public enum RALSALIO_COMMAND
{
	/// <summary>
	/// Reported while the sensor sees no finger.
	/// </summary>
	RALSALIO_MOVE_NO_FINGER,
	RALSALIO_MOVE_FINGER_UP,
	RALSALIO_MOVE_FINGER_DOWN,
	RALSALIO_MOVE_FINGER_LEFT,
	RALSALIO_MOVE_FINGER_RIGHT,
	RALSALIO_PRESS_FINGER_HARDER,
	/// <summary>
	/// A latent, or left-over, print was detected; the operator should ask for the sensor to be
	/// cleaned or the finger lifted and placed again.
	/// </summary>
	RALSALIO_LATENT,
	/// <summary>
	/// Lift request after a capture; the next placement begins a fresh attempt.
	/// </summary>
	RALSALIO_REMOVE_FINGER,
	/// <summary>
	/// Placement was accepted. Only this value means the image is usable.
	/// </summary>
	RALSALIO_FINGER_OK
};
    
    /// <summary>
    /// Interface for showing the progress
    /// </summary>
    public interface IProgressCallback
    {
        /// <summary>
        /// Starts reporting with a fixed range; StepTo values are expected to stay between minimum
        /// and maximum.
        /// </summary>
        void Begin(int minimum, int maximum);
        /// <summary>
        /// Starts reporting without a range, for work whose length is not known in advance.
        /// </summary>
        void Begin();
        /// <summary>
        /// Can change the range after Begin, for example once the number of fields to read is
        /// known.
        /// </summary>
        void SetRange(int minimum, int maximum);
        void SetText(string text);
        void StepTo(int val);
        /// <summary>
        /// Adds to the current position and does not set it; use StepTo for absolute positions.
        /// </summary>
        void Increment(int val);
        /// <summary>
        /// Polled by long-running work between steps; when it returns true the work should stop and
        /// still call End.
        /// </summary>
        bool IsAborting { get; }
        /// <summary>
        /// Must be called once for each Begin, including after an abort or a failure, so the
        /// display is released.
        /// </summary>
        void End();
    }

    
	
}
