/*
 * Reads the MyKad or MyKid in the reader into one PersonalInfo, runs fingerprint verification for
 * a MyKad, then shows every field in a message box. ReadCard first asks for the card type, then
 * calls the matching group of card getters. Each getter goes through Read, which hands it a
 * fixed-size buffer and trims the buffer to the length the getter reports; ReadText decodes that
 * as ASCII. A MyKad's fingerprint block is split into two fixed-size thumb templates, and the
 * verification result appears in the summary's fingerprint line.
 */
using System;
using System.Text;
using System.Windows.Forms;
using EvraVo;

namespace QuickReg
{
    static class Program
    {
        /// <summary>
        /// Buffer size handed to every text getter through ReadText.
        /// </summary>
        private const int TextCapacity = 256;
        private const int PhotoCapacity = 4000;
        /// <summary>
        /// Bytes per thumb template and also the offset of the second template in the fingerprint
        /// block, which is why the block is read with twice this size.
        /// </summary>
        private const int TemplateSize = 512;

        /// <summary>
        /// size goes in holding the buffer's capacity and comes back holding the number of bytes
        /// the getter produced; Read treats zero or less as an absent field.
        /// </summary>
        private delegate int CardGetter(byte[] buffer, ref nint size);

        /// <summary>
        /// Reads the card in the reader, verifies a MyKad holder's thumb and shows the details.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // ReadCard returns null when the card is neither a MyKad nor a MyKid, so a missing
            // card stops here before any form opens.
            PersonalInfo info = ReadCard(out CardType cardType);
            if (info == null)
            {
                MessageBox.Show("No MyKad or MyKid in the reader.", "QuickReg", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Application.Run blocks until the verification form closes, so info.MatchResult is
            // settled before Describe reads it; a MyKid has no templates and goes straight to the
            // summary.
            if (cardType == CardType.MYKAD)
                Application.Run(new VerifyFingerprintForm(info));

            MessageBox.Show(Describe(info, cardType), cardType.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reads the inserted MyKad or MyKid into a PersonalInfo; returns null, reading nothing,
        /// when the reader has no such card.
        /// </summary>
        public static PersonalInfo ReadCard(out CardType cardType)
        {
            // The card type is read first because it picks which group of getters runs; any other
            // value falls through to the null branch below.
            cardType = (CardType)MyKadApi.GetCardType();
            PersonalInfo info = new PersonalInfo();

            if (cardType == CardType.MYKAD)
            {
                info.Address1 = ReadText(MyKadApi.MyKad_GetAddress1);
                info.Address2 = ReadText(MyKadApi.MyKad_GetAddress2);
                info.Address3 = ReadText(MyKadApi.MyKad_GetAddress3);
                info.Postcode = ReadText(MyKadApi.MyKad_GetPostcode);
                info.City = ReadText(MyKadApi.MyKad_GetCity);
                info.State = ReadText(MyKadApi.MyKad_GetState);
                info.Race = ReadText(MyKadApi.MyKad_GetRace);
                info.Religion = ReadText(MyKadApi.MyKad_GetReligion);
                info.Gender = ReadText(MyKadApi.MyKad_GetGender);
                info.Citizenship = ReadText(MyKadApi.MyKad_GetCitizenshipStatus);
                info.Handcode = ReadText(MyKadApi.MyKad_GetHandCode);
                info.Photo = Read(MyKadApi.MyKad_GetPhoto, PhotoCapacity);

                // The minutiae hold the two thumb templates, one after the other.
                byte[] minutiae = Read(MyKadApi.MyKad_GetFingerPrint, 2 * TemplateSize) ?? new byte[0];
                // A missing fingerprint block becomes an empty array, so Template gives null for
                // both thumbs instead of failing; a 600-byte block would give FP1 but leave FP2
                // null.
                info.FP1 = Template(minutiae, 0);
                info.FP2 = Template(minutiae, 1);
            }
            else if (cardType == CardType.MYKID)
            {
                // ReadMyKid is called before any MyKid getter, while the MyKad getters above are
                // called directly.
                MyKadApi.ReadMyKid();
                info.Name = ReadText(MyKadApi.MyKid_GetName);
                info.NRIC = ReadText(MyKadApi.MyKid_GetKPTNo);
                info.Gender = ReadText(MyKadApi.MyKid_GetGender);
                info.Citizenship = ReadText(MyKadApi.MyKid_GetCitizenship);
                info.Address1 = ReadText(MyKadApi.MyKid_GetAddress1);
                info.Address2 = ReadText(MyKadApi.MyKid_GetAddress2);
                info.Address3 = ReadText(MyKadApi.MyKid_GetAddress3);
                info.Postcode = ReadText(MyKadApi.MyKid_GetPostcode);
                info.City = ReadText(MyKadApi.MyKid_GetCity);
                info.State = ReadText(MyKadApi.MyKid_GetState);
                info.DOB = ReadText(MyKadApi.MyKid_GetDateOfBirth);
                info.BirthPlace = ReadText(MyKadApi.MyKid_GetPlaceOfBirth1);
                info.CardVersion = ReadText(MyKadApi.MyKid_JPN1_Version);
            }
            else
            {
                // No card, or one that is not recognised: read nothing.
                return null;
            }

            // ResetBuffer runs once, after all getters of a recognised card; the null return above
            // skips it.
            MyKadApi.ResetBuffer();
            return info;
        }

        /// <summary>
        /// Returns the bytes that the getter gives, or null for a field the card lacks.
        /// </summary>
        private static byte[] Read(CardGetter getter, int capacity)
        {
            // The getter gets the full buffer with size set to its capacity and overwrites size
            // with what it produced; for example, capacity 256 and a reported size of 20 give a
            // 20-byte array.
            byte[] buffer = new byte[capacity];
            nint size = capacity;
            getter(buffer, ref size);
            // Zero and negative sizes both mean the card has no such field.
            if (size <= 0)
                return null;

            Array.Resize(ref buffer, (int)size);
            return buffer;
        }

        private static string ReadText(CardGetter getter)
        {
            // A field the card lacks becomes an empty string instead of null, so callers can
            // compare and print text without null checks.
            byte[] text = Read(getter, TextCapacity);
            return text == null ? string.Empty : Encoding.ASCII.GetString(text);
        }

        private static byte[] Template(byte[] minutiae, int order)
        {
            // Order 0 needs at least 512 bytes and order 1 at least 1024; with exactly 1024 bytes,
            // order 1 copies bytes 512 to 1023.
            if (minutiae.Length < (order + 1) * TemplateSize)
                return null;

            byte[] template = new byte[TemplateSize];
            Array.Copy(minutiae, order * TemplateSize, template, 0, TemplateSize);
            return template;
        }

        /// <summary>
        /// String concatenation turns a null field into nothing, so fields that this card type
        /// never set print blank after their label.
        /// </summary>
        private static string Describe(PersonalInfo info, CardType cardType)
        {
            StringBuilder details = new StringBuilder();
            details.AppendLine("Name: " + info.Name);
            details.AppendLine("NRIC: " + info.NRIC);
            details.AppendLine("Gender: " + info.Gender);
            details.AppendLine("Race: " + info.Race);
            details.AppendLine("Religion: " + info.Religion);
            details.AppendLine("Citizenship: " + info.Citizenship);
            details.AppendLine("Date of birth: " + info.DOB);
            details.AppendLine("Place of birth: " + info.BirthPlace);
            details.AppendLine("Address: " + info.Address1);
            // Continuation lines are indented to sit under the text after the "Address: " label.
            details.AppendLine("         " + info.Address2);
            details.AppendLine("         " + info.Address3);
            details.AppendLine("         " + info.Postcode + " " + info.City + ", " + info.State);
            details.AppendLine("Hand code: " + info.Handcode);
            details.AppendLine("Card version: " + info.CardVersion);
            // The fingerprint line appears only for a MyKad, the one card type that goes through
            // verification.
            if (cardType == CardType.MYKAD)
                details.AppendLine("Fingerprint: " + info.MatchResult);

            return details.ToString();
        }
    }
}
