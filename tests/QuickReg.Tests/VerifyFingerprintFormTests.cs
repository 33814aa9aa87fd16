/*
 * Drives VerifyFingerprintForm through its own message loop and answers every message box it
 * raises, recording their texts in order. PlaceFinger points FINGER_FILE at a sample finger file.
 * Verify reads the sample MyKad through ReadCardTests.Insert and runs the form; a timer started
 * once the form is shown picks up each new open form, reads its text and closes it with the answer
 * the test supplies. Each test then checks the MatchResult that the form left in the PersonalInfo,
 * together with the sequence of texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvraVo;
using Xunit;

namespace QuickReg.Tests
{
    /// <summary>
    /// Runs the verification dialog as QuickReg does, with the sample MyKad's templates and the
    /// fingerprint sensor stand-in, answering its message boxes as a user would.
    /// </summary>
    public class VerifyFingerprintFormTests
    {
        /// <summary>
        /// Message box text that asks about another attempt; the answer given to it decides whether
        /// verification continues.
        /// </summary>
        private const string RetryPrompt = "Try to verify finger again?";

        /// <summary>
        /// Texts of answered boxes in the order seen; xUnit creates a new instance for each test,
        /// so each test starts with an empty list.
        /// </summary>
        private readonly List<string> shown = new List<string>();

        private static void PlaceFinger(string file)
        {
            Environment.SetEnvironmentVariable("FINGER_FILE", ReadCardTests.Card(file));
        }

        /// <summary>
        /// Shows the dialog until it closes, answering each message box with answer(its text), and
        /// returns the MatchResult.
        /// </summary>
        private string Verify(Func<string, DialogResult> answer, Action<VerifyFingerprintForm> whenShown = null)
        {
            PersonalInfo info = ReadCardTests.Insert(ReadCardTests.Card("mykad"), CardType.MYKAD);
            HashSet<Form> answered = new HashSet<Form>();
            // The deadline is checked on every tick; once it has passed, the form is closed
            // whatever state it is in.
            DateTime deadline = DateTime.Now.AddSeconds(30);

            using (VerifyFingerprintForm form = new VerifyFingerprintForm(info))
            using (Timer answering = new Timer { Interval = 100 })
            {
                // A Windows Forms timer ticks on the UI thread, so it can inspect and close boxes
                // that the form shows modally; every 100 ms it looks for forms it has not answered
                // yet.
                answering.Tick += delegate
                {
                    // A dialog that stops verifying would otherwise stay open for ever.
                    if (DateTime.Now > deadline)
                        form.Close();
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // answered.Add returns false for a box seen before, so a box that is still
                        // closing is neither answered nor recorded twice.
                        if (box == form || !answered.Add(box))
                            continue;
                        // Mono draws a message box's text itself and keeps it in this field.
                        string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        shown.Add(text);
                        // Setting DialogResult on a modal box ends its ShowDialog with that
                        // result.
                        box.DialogResult = answer(text);
                    }
                };
                // The timer starts only after whenShown has run, so an action taken at showing
                // time happens before any box is answered.
                form.Shown += delegate
                {
                    whenShown?.Invoke(form);
                    answering.Start();
                };
                Application.Run(form);
            }
            // MatchResult is read after Application.Run returns, once the form has closed.
            return info.MatchResult;
        }

        [Fact]
        public void MatchingThumbIsVerified()
        {
            PlaceFinger("finger-mykad.bin");

            // Every box is answered OK; a matching thumb gives exactly one message and the result
            // OK.
            Assert.Equal("OK", Verify(text => DialogResult.OK));
            Assert.Equal(new[] { "Fingerprint matched." }, shown);
        }

        [Fact]
        public void OtherThumbFailsAndNoEndsTheVerification()
        {
            PlaceFinger("finger-other.bin");

            // Answering No at the retry prompt ends verification with FAIL after the mismatch
            // message.
            Assert.Equal("FAIL", Verify(text => text == RetryPrompt ? DialogResult.No : DialogResult.OK));
            Assert.Equal(new[] { "Fingerprint not match.", RetryPrompt }, shown);
        }

        [Fact]
        public void RetryAfterFailureVerifiesOnTheNextTick()
        {
            PlaceFinger("finger-other.bin");

            string result = Verify(text =>
            {
                if (text != RetryPrompt)
                    return DialogResult.OK;
                // The finger file is switched before answering Yes, so the next attempt reads the
                // matching thumb and the third box reports a match.
                PlaceFinger("finger-mykad.bin");
                return DialogResult.Yes;
            });

            Assert.Equal("OK", result);
            Assert.Equal(new[] { "Fingerprint not match.", RetryPrompt, "Fingerprint matched." }, shown);
        }

        [Fact]
        public void AbortEndsTheVerificationWithoutAMessage()
        {
            PlaceFinger("finger-mykad.bin");

            // The form's single button is clicked as the form is shown, before the timer starts,
            // so the result is ABORTED and no message box appears.
            Assert.Equal("ABORTED", Verify(text => DialogResult.OK, form => form.Controls.OfType<Button>().Single().PerformClick()));
            Assert.Empty(shown);
        }
    }
}
