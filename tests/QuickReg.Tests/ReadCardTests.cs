/*
 * Checks ReadCard against sample card folders under the test output's cards directory, where each
 * field is a file named after its getter, as the photo and fingerprint assertions read them.
 * Insert points the process-wide CARD_DIR variable at a folder, calls ReadCard and asserts the
 * reported card type, so every test selects its card through that variable. Test parallelization
 * is turned off for the assembly so that no two tests change it at once.
 */
using System;
using System.IO;
using EvraVo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuickReg.Tests
{
    /// <summary>
    /// Reads the sample cards in stubs/cards through QuickReg's reading and the card reader stand-in.
    /// </summary>
    public class ReadCardTests
    {
        /// <summary>
        /// Resolves a sample card folder or file relative to the test binaries, so the tests do not
        /// depend on the working directory.
        /// </summary>
        internal static string Card(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cards", name);
        }

        /// <summary>
        /// Returns the PersonalInfo as ReadCard gave it, which is null for an unrecognised card;
        /// the card type is asserted before the caller sees it.
        /// </summary>
        internal static PersonalInfo Insert(string folder, CardType expected)
        {
            Environment.SetEnvironmentVariable("CARD_DIR", folder);
            PersonalInfo info = Program.ReadCard(out CardType cardType);
            Assert.Equal(expected, cardType);
            return info;
        }

        [Fact]
        public void MyKadGivesItsFieldsPhotoAndBothThumbTemplates()
        {
            PersonalInfo info = Insert(Card("mykad"), CardType.MYKAD);

            Assert.Equal(new[] { "NO 12, JALAN MAWAR 3", "TAMAN BUNGA RAYA", "SEKSYEN 7", "40000", "SHAH ALAM", "SELANGOR" },
                new[] { info.Address1, info.Address2, info.Address3, info.Postcode, info.City, info.State });
            Assert.Equal(new[] { "MELAYU", "ISLAM", "LELAKI", "WARGANEGARA", "R1" },
                new[] { info.Race, info.Religion, info.Gender, info.Citizenship, info.Handcode });
            // The photo must equal the whole file named after its getter, which checks Read's trim
            // to the reported size.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Card("mykad"), "MyKad_GetPhoto")), info.Photo);
            byte[] minutiae = File.ReadAllBytes(Path.Combine(Card("mykad"), "MyKad_GetFingerPrint"));
            // Assert.Equal compares the ArraySegment with the template element by element: FP1 is
            // bytes 0 to 511 of the block and FP2 is bytes 512 to 1023.
            Assert.Equal(new ArraySegment<byte>(minutiae, 0, 512), info.FP1);
            Assert.Equal(new ArraySegment<byte>(minutiae, 512, 512), info.FP2);
        }

        [Fact]
        public void MyKadWithoutFingerprintLeavesBothTemplatesNull()
        {
            // A fresh GUID-named folder keeps each run apart from earlier runs and from the sample
            // card.
            string folder = Path.Combine(Path.GetTempPath(), "quickreg-mykad-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                // Every field file except the fingerprint is copied, so the card still reads as a
                // MyKad.
                foreach (string file in Directory.GetFiles(Card("mykad")))
                    if (Path.GetFileName(file) != "MyKad_GetFingerPrint")
                        File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));

                PersonalInfo info = Insert(folder, CardType.MYKAD);

                Assert.Equal("MELAYU", info.Race);
                Assert.Null(info.FP1);
                Assert.Null(info.FP2);
            }
            finally
            {
                // The copy is deleted even when an assertion fails.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void MyKidIsReadThroughReadMyKid()
        {
            PersonalInfo info = Insert(Card("mykid"), CardType.MYKID);

            Assert.Equal(new[] { "NUR AISYAH BINTI AHMAD", "150304101234", "PEREMPUAN", "WARGANEGARA", "20150304", "HOSPITAL SHAH ALAM", "1" },
                new[] { info.Name, info.NRIC, info.Gender, info.Citizenship, info.DOB, info.BirthPlace, info.CardVersion });
            Assert.Equal(new[] { "NO 12, JALAN MAWAR 3", "TAMAN BUNGA RAYA", "SEKSYEN 7", "40000", "SHAH ALAM", "SELANGOR" },
                new[] { info.Address1, info.Address2, info.Address3, info.Postcode, info.City, info.State });
        }

        [Fact]
        public void NoCardReadsNothing()
        {
            // The folder is never created, so nothing is read, the type is UNKNOWN and ReadCard
            // returns null.
            Assert.Null(Insert(Path.Combine(Path.GetTempPath(), "quickreg-no-card-" + Guid.NewGuid()), CardType.UNKNOWN));
        }
    }
}
