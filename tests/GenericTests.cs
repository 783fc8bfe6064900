/*
 * Drives generic modules through the Rig, which runs the host against the DSP it starts, and
 * checks both the printed outputs and the command lines the DSP receives. Each test builds its own
 * Rig from module lines whose SIGNAL_TYPE picks digital, analog or serial handling, and disposing
 * the Rig stops its DSP. Expect only looks at output printed after the latest Apply or Dsp call,
 * so each check follows the step that should cause it.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class GenericTests
    {
        /// <summary>
        /// Both modules address index 1 of Level1 and subscribe; in these tests SIGNAL_TYPE 0 goes
        /// with a digital attribute and 1 with an analog one.
        /// </summary>
        const string Mute = "mute generic INSTANCE_TAG=Level1 ATTRIBUTE_CODE=mute INDEX_1=1 SIGNAL_TYPE=0 HAS_SUBSCRIPTION=1 ENABLE=1";
        const string Level = "level generic INSTANCE_TAG=Level1 ATTRIBUTE_CODE=level INDEX_1=1 SIGNAL_TYPE=1 HAS_SUBSCRIPTION=1 ENABLE=1";

        [Fact]
        public void G1_DigitalOnOffToggleSetTheDspAndOtherTypesInputsDoNothing()
        {
            using (Rig rig = new Rig(Mute))
            {
                rig.Expect("mute DIGITAL_IS_OFF", "1");
                rig.Apply("mute DIGITAL_ON");
                rig.Expect("mute DIGITAL_IS_ON", "1");
                rig.Apply("mute DIGITAL_OFF");
                rig.Expect("mute DIGITAL_IS_OFF", "1");
                rig.Apply("mute DIGITAL_TOGGLE");
                rig.Expect("mute DIGITAL_IS_ON", "1");
                // Reading the DSP console confirms the toggle reached the device, not only the
                // module's outputs.
                Assert.Equal("+OK \"value\":true", rig.Dsp("Level1 get mute 1"));
                // Sent covers the whole run, so this count lets the last assert show that analog
                // and serial pushes on a digital module send nothing and only DIGITAL_OFF adds a
                // line.
                int sent = rig.Sent().Length;
                rig.Apply("mute ANALOG_SET");
                rig.Apply("mute SERIAL_SET");
                rig.Apply("mute DIGITAL_OFF");
                rig.Received("Level1 set mute 1 false");
                Assert.Equal(sent + 1, rig.Sent().Length);
            }
        }

        [Fact]
        public void G2_AnalogIsSentWhileAnalogSetIsHeldAndOnItsPush()
        {
            using (Rig rig = new Rig(Level))
            {
                // 65516 is 65536 - 20, a negative level shown as a 16-bit value, just as -30 below
                // shows as 65536 - 30 = 65506.
                rig.Expect("level CURRENT_ANALOG_VALUE", "65516");
                // A value alone is only stored; the rising ANALOG_SET sends it, and while the set
                // is held each new value goes out at once.
                rig.Apply("level ANALOG_VALUE -30");
                rig.Apply("level ANALOG_SET 1");
                rig.Expect("level CURRENT_ANALOG_VALUE", "65506");
                rig.Apply("level ANALOG_VALUE -10");
                rig.Expect("level CURRENT_ANALOG_VALUE", "65526");
                // After release, 5 and 6 are only stored, and the bare ANALOG_SET push sends just
                // the latest, so exactly three set lines appear.
                rig.Apply("level ANALOG_SET 0");
                rig.Apply("level ANALOG_VALUE 5");
                rig.Apply("level ANALOG_VALUE 6");
                rig.Apply("level ANALOG_SET");
                rig.Expect("level CURRENT_ANALOG_VALUE", "6");
                Assert.Equal(new[] { "Level1 set level 1 -30", "Level1 set level 1 -10", "Level1 set level 1 6" }, rig.Sent().Where(s => s.Contains(" set ")));
            }
        }

        [Fact]
        public void G3_SerialIsSentWithSerialSetAndCurrentSerialValueFollows()
        {
            using (Rig rig = new Rig("text generic INSTANCE_TAG=Source1 ATTRIBUTE_CODE=label INDEX_1=1 SIGNAL_TYPE=2 HAS_SUBSCRIPTION=1 ENABLE=1"))
            {
                rig.Expect("text CURRENT_SERIAL_VALUE", "Laptop");
                rig.Apply("text SERIAL_VALUE Podium");
                // SERIAL_VALUE alone leaves the device label unchanged until SERIAL_SET sends it.
                Assert.Equal("+OK \"value\":\"Laptop\"", rig.Dsp("Source1 get label 1"));
                rig.Apply("text SERIAL_SET");
                rig.Expect("text CURRENT_SERIAL_VALUE", "Podium");
                // Holding SERIAL_SET high sends each later SERIAL_VALUE straight away, spaces
                // included.
                rig.Apply("text SERIAL_SET 1");
                rig.Apply("text SERIAL_VALUE Lectern PC");
                rig.Expect("text CURRENT_SERIAL_VALUE", "Lectern PC");
            }
        }

        [Fact]
        public void G4_PollReadsWithoutSubscriptionAndSubscribedChangesArriveByThemselves()
        {
            // Both modules read the same level, but only the first subscribes.
            using (Rig rig = new Rig(Level, "polled generic INSTANCE_TAG=Level1 ATTRIBUTE_CODE=level INDEX_1=1 SIGNAL_TYPE=1 HAS_SUBSCRIPTION=0 ENABLE=1"))
            {
                rig.Expect("polled CURRENT_ANALOG_VALUE", "65516");
                rig.Expect("level CURRENT_ANALOG_VALUE", "65516");
                // A set made on the device console reaches the subscribed module without a poll;
                // -7.6 shows as 65528, which is 65536 - 8.
                rig.Dsp("Level1 set level 1 -7.6");
                rig.Expect("level CURRENT_ANALOG_VALUE", "65528");
                rig.Apply("level POLL");
                rig.Apply("polled POLL");
                rig.Expect("polled CURRENT_ANALOG_VALUE", "65528");
                // Sent counts from the start of the run, so reads made at startup are part of this
                // total.
                Assert.Equal(2, rig.Sent().Count(s => s == "Level1 get level 1"));
            }
        }

        [Fact]
        public void G5_EnableConfiguresAndItsReleaseUnregistersAWrongTagQuarantines()
        {
            // The first module starts disabled, so nothing is configured until ENABLE; the second
            // names a tag the device reports as not found.
            using (Rig rig = new Rig(Mute.Replace("ENABLE=1", "ENABLE=0"), "wrong generic INSTANCE_TAG=Level9 ATTRIBUTE_CODE=mute SIGNAL_TYPE=0 ENABLE=1"))
            {
                rig.Expect("wrong IS_QUARANTINED", "1");
                rig.Printed("wrong trace -ERR address not found: Level9");
                // The quarantined module's push is checked by the last assert, which finds no set
                // for Level9 ever sent.
                rig.Apply("wrong DIGITAL_ON");

                rig.Apply("mute ENABLE 1");
                rig.Expect("mute IS_INITIALIZED", "1");
                rig.Expect("mute DIGITAL_IS_OFF", "1");
                rig.Apply("mute ENABLE 0");
                rig.Expect("mute IS_INITIALIZED", "0");
                // The fifth word of the subscribe line is its token, and the unsubscribe sent
                // after ENABLE 0 must reuse it.
                rig.Received("Level1 unsubscribe mute 1 " + rig.Sent().First(s => s.StartsWith("Level1 subscribe mute 1 ")).Split(' ')[4]);
                Assert.DoesNotContain("Level9 set mute true", rig.Sent());
            }
        }
    }
}
