/*
 * Holds one person's name, identity numbers, address, personal details, card details and a match
 * result as strings, plus a photo and two byte arrays named FP1 and FP2. An instance is either
 * created empty and filled through its properties, or created with the long constructor, which
 * sets every string but none of the byte arrays. No property checks, trims or converts its value,
 * so the object returns exactly what was last stored.
 */
namespace EvraVo
{
    public class PersonalInfo
    {
        /// <summary>
        /// String fields start as empty strings rather than null, so a caller reading a value that
        /// was never set gets "" and can call string methods on it; this holds only until a null is
        /// passed in.
        /// </summary>
        private string _Name = string.Empty;
        private string _NRIC = string.Empty;
        private string _OldIC = string.Empty;
        private string _Address1 = string.Empty;
        private string _Address2 = string.Empty;
        private string _Address3 = string.Empty;
        private string _City = string.Empty;
        private string _State = string.Empty;
        private string _Postcode = string.Empty;
        private string _Race = string.Empty;
        private string _Religion = string.Empty;
        private string _Gender = string.Empty;
        private string _Citizenship = string.Empty;
        private string _DOB = string.Empty;
        private string _BirthPlace = string.Empty;
        private string _CardVersion = string.Empty;
        private string _JPNSerialNo = string.Empty;
        private string _HandCode = string.Empty;
        /// <summary>
        /// The three byte arrays start as null and stay null unless their setters are called,
        /// because neither constructor assigns them.
        /// </summary>
        private byte[] _Photo = null;
        private byte[] _FP1 = null;
        private byte[] _FP2 = null;
        private string _MatchResult = string.Empty;

        /// <summary>
        /// Leaves every string empty and every byte array null, for callers that fill the object
        /// one property at a time.
        /// </summary>
        public PersonalInfo()
        {
        }

        /// <summary>
        /// Arguments are taken by position, and several neighbours share the string type, so
        /// swapping two of them compiles but stores values in the wrong fields.
        /// </summary>
        public PersonalInfo(string name, string nric, string oldIC,
            string addr1, string addr2, string addr3, string city, string state, string postcode,
            string race, string religion, string gender, string citizenship, string dob, string birthPlace,
            string cardVersion, string jpnSerialNo, string handCode, string matchResult)
        {
            // Arguments are stored without null checks, so a null passed here replaces the
            // empty-string default.
            _Name = name;
            _NRIC = nric;
            _OldIC = oldIC;
            _Address1 = addr1;
            _Address2 = addr2;
            _Address3 = addr3;
            _City = city;
            _State = state;
            _Postcode = postcode;
            _Race = race;
            _Religion = religion;
            _Gender = gender;
            _Citizenship = citizenship;
            _DOB = dob;
            _BirthPlace = birthPlace;
            _CardVersion = cardVersion;
            _JPNSerialNo = jpnSerialNo;
            _HandCode = handCode;
            _MatchResult = matchResult;
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string NRIC
        {
            get { return _NRIC; }
            set { _NRIC = value; }
        }

        public string OldIC
        {
            get { return _OldIC; }
            set { _OldIC = value; }
        }

        public string Address1
        {
            get { return _Address1; }
            set { _Address1 = value;  }
        }

        public string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; }
        }

        public string Address3
        {
            get { return _Address3; }
            set { _Address3 = value; }
        }

        public string City
        {
            get { return _City; }
            set { _City = value; }
        }

        public string State
        {
            get { return _State; }
            set { _State = value; }
        }

        public string Postcode
        {
            get { return _Postcode; }
            set { _Postcode = value; }
        }

        public string Race
        {
            get { return _Race; }
            set { _Race = value; }
        }

        public string Religion
        {
            get { return _Religion; }
            set { _Religion = value; }
        }

        public string Gender
        {
            get { return _Gender; }
            set { _Gender = value; }
        }

        public string Citizenship
        {
            get { return _Citizenship; }
            set { _Citizenship = value; }
        }

        public string DOB
        {
            get { return _DOB; }
            set { _DOB = value; }
        }

        public string BirthPlace
        {
            get { return _BirthPlace; }
            set { _BirthPlace = value; }
        }

        public string CardVersion
        {
            get { return _CardVersion; }
            set { _CardVersion = value; }
        }

        public string JPNSerialNo
        {
            get { return _JPNSerialNo; }
            set { _JPNSerialNo = value; }
        }

        /// <summary>
        /// The property is spelled Handcode, with a lower-case c, while its field is _HandCode;
        /// callers must use the property's spelling.
        /// </summary>
        public string Handcode
        {
            get { return _HandCode; }
            set { _HandCode = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself rather than a copy, so writing into the
        /// returned array changes the bytes this object holds.
        /// </summary>
        public byte[] Photo
        {
            get { return _Photo; }
            set { _Photo = value; }
        }

        public byte[] FP1
        {
            get { return _FP1; }
            set { _FP1 = value; }
        }

        /// <summary>
        /// Like Photo and FP1, this stores and returns the caller's array reference unchanged, and
        /// it is null until it is set.
        /// </summary>
        public byte[] FP2
        {
            get { return _FP2; }
            set { _FP2 = value; }
        }

        public string MatchResult
        {
            get { return _MatchResult; }
            set { _MatchResult = value; }
        }
    }
}
