/*
 * Drives one dialer instance end to end through a Rig. Each test sets the dialer's inputs with
 * Apply and changes the device stub directly with Dsp. It then checks the dialer's outputs with
 * Expect and the commands the device received with Received or Sent. Device changes made with Dsp
 * reach the dialer only through the device's publishes, so they also test its subscriptions.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class DialerTests
    {
        /// <summary>
        /// Dialer1 and DialerStatus1 are the tags that every Dsp and Received line below addresses;
        /// ENABLE=1 lets Started expect initialization without a separate Apply.
        /// </summary>
        const string Dialer = "dialer dialer DIALER_INSTANCE_TAG=Dialer1 CONTROL_STATUS_INSTANCE_TAG=DialerStatus1 ENABLE=1";

        /// <summary>
        /// Extra program lines, such as the bad instance in D1, are loaded after the dialer line.
        /// Every test then begins from a dialer that reported IS_INITIALIZED and IS_ON_HOOK as 1,
        /// an idle line.
        /// </summary>
        static Rig Started(params string[] more)
        {
            Rig rig = new Rig(new[] { Dialer }.Concat(more).ToArray());
            rig.Expect("dialer IS_INITIALIZED", "1");
            rig.Expect("dialer IS_ON_HOOK", "1");
            return rig;
        }

        [Fact]
        public void D1_EnableInitializesItsReleaseUnregistersAWrongTagQuarantines()
        {
            // The device stub answers any command for a tag absent from its state with "-ERR
            // address not found: Nowhere", and that refusal is what this second instance must
            // meet.
            using (Rig rig = Started("bad dialer DIALER_INSTANCE_TAG=Dialer1 CONTROL_STATUS_INSTANCE_TAG=Nowhere ENABLE=1"))
            {
                rig.Expect("bad IS_QUARANTINED", "1");
                // Releasing and re-pressing ENABLE on the good instance shows it re-initializes
                // while the quarantined one shares its dialer tag.
                rig.Apply("dialer ENABLE 0");
                rig.Expect("dialer IS_INITIALIZED", "0");
                rig.Apply("dialer ENABLE 1");
                rig.Expect("dialer IS_INITIALIZED", "1");
            }
        }

        [Fact]
        public void D2_PollAndLiveChangesSetTheLineState()
        {
            using (Rig rig = Started())
            {
                rig.Expect("dialer AUTOANSWER_IS_OFF", "1");
                // Device.Set publishes the new callState to every subscriber of that key, so the
                // dialer learns of the ring without polling.
                rig.Dsp("DialerStatus1 set callState \"RINGING\"");
                rig.Expect("dialer HAS_INCOMING_CALL", "1");
                // One dial on the device sets hookState to OFFHOOK and callState to DIALING, and
                // writes 5550000 into every key ending in lastNum. That is why the three outputs
                // below all follow from this single command.
                rig.Dsp("DialerStatus1 dial \"5550000\"");
                rig.Expect("dialer IS_DIALING", "1");
                rig.Expect("dialer IS_OFF_HOOK", "1");
                rig.Expect("dialer LAST_NUMBER_DIALED$", "5550000");
                // A poll must read all four attributes; Received checks each read line separately.
                rig.Apply("dialer POLL_DIALER");
                foreach (string read in new[] { "DialerStatus1 get hookState", "DialerStatus1 get callState", "DialerStatus1 get autoAnswer", "Dialer1 get lastNum" })
                    rig.Received(read);
            }
        }
    
        [Fact]
        public void D3_HookOnOffAndToggle()
        {
            using (Rig rig = Started())
            {
                rig.Apply("dialer OFF_HOOK");
                rig.Expect("dialer IS_OFF_HOOK", "1");
                rig.Apply("dialer ON_HOOK");
                rig.Expect("dialer IS_ON_HOOK", "1");
                rig.Apply("dialer TOGGLE_HOOK");
                rig.Expect("dialer IS_OFF_HOOK", "1");
                rig.Apply("dialer TOGGLE_HOOK");
                rig.Expect("dialer IS_ON_HOOK", "1");
            }
        }

        [Fact]
        public void D4_AnswerFlashRedialEnd()
        {
            using (Rig rig = Started())
            {
                // Nothing dialed yet: the DSP refuses the redial, and the line stays in service.
                rig.Apply("dialer REDIAL");
                // Device.Line takes the redial number from a lastNum value. Unquoted, an empty ""
                // has length 0, so the device answers "-ERR no number to dial" and changes
                // nothing.
                rig.Received("DialerStatus1 redial");
                rig.Dsp("DialerStatus1 set callState \"RINGING\"");
                rig.Expect("dialer HAS_INCOMING_CALL", "1");
                // The device's answer sets hookState to OFFHOOK and callState to CONNECTED, which
                // clears the incoming-call output.
                rig.Apply("dialer ANSWER");
                rig.Expect("dialer HAS_INCOMING_CALL", "0");
                rig.Expect("dialer IS_OFF_HOOK", "1");
                rig.Apply("dialer FLASH");
                rig.Received("DialerStatus1 flash");
                rig.Apply("dialer END");
                rig.Expect("dialer IS_ON_HOOK", "1");
                // Set is accepted only because the old lastNum value is quoted text and so is the
                // new one. A bare number here would get "-ERR invalid value".
                rig.Dsp("Dialer1 set lastNum \"5551111\"");
                rig.Expect("dialer LAST_NUMBER_DIALED$", "5551111");
                rig.Apply("dialer REDIAL");
                rig.Expect("dialer IS_DIALING", "1");
                rig.Received("DialerStatus1 redial");
                // Neither the refused redial nor any later step may quarantine the dialer.
                Assert.False(rig.HasPrinted("dialer IS_QUARANTINED 1"));
            }
        }

        [Fact]
        public void D5_AutoAnswerOnOffToggle()
        {
            using (Rig rig = Started())
            {
                rig.Expect("dialer AUTOANSWER_IS_OFF", "1");
                rig.Apply("dialer AUTOANSWER_ON");
                rig.Expect("dialer AUTOANSWER_IS_ON", "1");
                rig.Apply("dialer AUTOANSWER_OFF");
                rig.Expect("dialer AUTOANSWER_IS_OFF", "1");
                rig.Apply("dialer AUTOANSWER_TOGGLE");
                rig.Expect("dialer AUTOANSWER_IS_ON", "1");
            }
        }

        [Fact]
        public void D6_CallerIdBasicAndFull()
        {
            using (Rig rig = Started())
            {
                rig.Dsp("DialerStatus1 set cidNumber \"5552222\"");
                rig.Dsp("DialerStatus1 set cidName \"Jane Doe\"");
                // The basic request reads only the number, so the name stays empty until the full
                // request.
                rig.Apply("dialer GET_CALLERID_BASIC");
                rig.Expect("dialer CALLERID_NUM$", "5552222");
                rig.Expect("dialer CALLERID_NAME$", "");
                rig.Apply("dialer GET_CALLERID_FULL");
                rig.Expect("dialer CALLERID_NAME$", "Jane Doe");
            }
        }

        [Fact]
        public void D7_KeypadBuildsTheTextSendsTonesOffHookAndDials()
        {
            using (Rig rig = Started())
            {
                // Keys give "5", "5*", "5*#", "5*#," and then BACKSPACE drops the comma, leaving
                // "5*#".
                foreach (string key in new[] { "5", "STAR", "POUND", "COMMA", "BACKSPACE" })
                    rig.Apply("dialer KEYPAD_" + key);
                rig.Expect("dialer KEYPAD$", "5*#");
                rig.Apply("dialer KEYPAD_CLEAR");
                rig.Expect("dialer KEYPAD$", "");
                rig.Apply("dialer KEYPAD_1");
                rig.Apply("dialer KEYPAD_2");
                rig.Expect("dialer KEYPAD$", "12");
                // Dialing the keypad text takes the line off hook, so keys pressed from now on go
                // out as tones.
                rig.Apply("dialer KEYPAD_DIAL");
                rig.Expect("dialer LAST_NUMBER_DIALED$", "12");
                rig.Expect("dialer IS_OFF_HOOK", "1");
                rig.Apply("dialer KEYPAD_9");
                rig.Received("DialerStatus1 dtmf 9");
                // Exactly one sent line holds a dtmf. Keys pressed while on hook only edit KEYPAD$
                // and send no tones.
                Assert.Single(rig.Sent(), s => s.Contains(" dtmf "));
            }
        }

        [Fact]
        public void D8_DialEnteredText()
        {
            using (Rig rig = Started())
            {
                rig.Apply("dialer KEYPAD_ENTEREDTEXT$ 5553333");
                rig.Apply("dialer KEYPAD_DIALENTEREDTEXT");
                rig.Expect("dialer LAST_NUMBER_DIALED$", "5553333");
                rig.Expect("dialer IS_DIALING", "1");
            }
        }

        [Fact]
        public void D9_DirectoryComesFromTheDspAndTheSelectedEntryDials()
        {
            using (Rig rig = Started())
            {
                rig.Expect("dialer DIRECTORY_NAME_02$", "Help Desk");
                rig.Expect("dialer DIRECTORY_NUMBER_16$", "");
                rig.Apply("dialer SELECT_DIRECTORY_ITEM_02");
                rig.Expect("dialer SELECTED_DIRECTORY_ITEM", "2");
                rig.Expect("dialer SELECTED_DIRECTORY_ITEM_NAME$", "Help Desk");
                rig.Expect("dialer SELECTED_DIRECTORY_ITEM_NUM$", "5551234");
                rig.Apply("dialer DIAL_SELECTED_DIRECTORY_ITEM");
                rig.Expect("dialer LAST_NUMBER_DIALED$", "5551234");
            }
        }

        [Fact]
        public void D10_SaveWritesTheEntryAndASlotOutsideOneToSixteenIsRefused()
        {
            using (Rig rig = Started())
            {
                rig.Expect("dialer DIRECTORY_NUMBER_16$", "");
                rig.Apply("dialer DIRECTORY_SAVE_NAME$ Lobby");
                rig.Apply("dialer DIRECTORY_SAVE_NUM$ 5554444");
                // Slot 0 lies outside 1 to 16, so this save must send nothing. The save to slot 5
                // after it must write both name and number.
                rig.Apply("dialer SELECT_DIRECTORY_SAVE_LOCATION 0");
                rig.Apply("dialer SAVE_DIRECTORY_ENTRY");
                rig.Apply("dialer SELECT_DIRECTORY_SAVE_LOCATION 5");
                rig.Apply("dialer SAVE_DIRECTORY_ENTRY");
                rig.Expect("dialer DIRECTORY_NAME_05$", "Lobby");
                rig.Expect("dialer DIRECTORY_NUMBER_05$", "5554444");
                // The device's get answers "+OK "value":" followed by the stored value, so the
                // dialer must have sent the number as quoted text.
                Assert.Equal("+OK \"value\":\"5554444\"", rig.Dsp("Dialer1 get speedDialNum 5"));
                // A save to slot 0 would have sent a set line without " 5 " and would fail here.
                Assert.DoesNotContain(rig.Sent(), s => s.Contains(" set speedDial") && !s.Contains(" 5 "));
            }
        }
    }
}
