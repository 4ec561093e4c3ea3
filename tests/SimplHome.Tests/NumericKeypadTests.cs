/*
 * Drives the numeric keypad module S-50 through the shared Host and checks its output lines: Press
 * gives an input a 1 then a 0, and each test feeds text or keys and waits for DISPLAY, CHARACTER,
 * COMPLETE or DISPLAY_NOT_EMPTY. The module is loaded only once, so its text carries over from
 * test to test. The host collection keeps xUnit from running this class at the same time as other
 * classes in that collection.
 */
using Xunit;

namespace SimplHome.Tests
{
    /// <summary>The numeric keypad string module (009): multi-tap entry, editing the text, adding a character.</summary>
    [Collection("host")]
    public class NumericKeypadTests
    {
        /// <summary>
        /// A static constructor runs once, so all tests here share this one S-50 instance.
        /// </summary>
        static NumericKeypadTests()
        {
            Host.Load("NUMERIC_KEYPAD_STRING_V1_2 S-50");
        }

        private static void Press(string signal)
        {
            Host.Drive("S-50 " + signal + " 1");
            Host.Drive("S-50 " + signal + " 0");
        }

        [Fact]
        public void TappingAHeldKeyCyclesItsCharactersAndReleasingCommitsOne()
        {
            Host.Drive("S-50 KEYPADSTRING[2] ABC");
            Host.Clear();
            // While KEYPAD_CHANGING[2] is held, each press steps through ABC: first A, then B.
            Host.Drive("S-50 KEYPAD_CHANGING[2] 1");
            Press("KEYPAD[2]");
            Host.WaitFor("S-50 DISPLAY = A");
            Press("KEYPAD[2]");
            Host.WaitFor("S-50 DISPLAY = B");
            // Dropping the hold commits B: its code 66, the text B, a COMPLETE pulse, then
            // CHARACTER back to 0.
            Host.Drive("S-50 KEYPAD_CHANGING[2] 0");
            Host.WaitFor("S-50 CHARACTER = 66");
            Host.WaitFor("S-50 CHARACTER$ = B");
            Host.WaitFor("S-50 COMPLETE = 1");
            Host.WaitFor("S-50 COMPLETE = 0");
            Host.WaitFor("S-50 CHARACTER = 0");
            Host.Drive("S-50 KEYPAD_CHANGING[2] 1");
            Press("KEYPAD[2]");
            Host.Drive("S-50 KEYPAD_CHANGING[2] 0");
            Host.WaitFor("S-50 DISPLAY = BA");
        }

        [Fact]
        public void TappingPastAKeysLastCharacterWrapsToItsFirst()
        {
            Host.Drive("S-50 KEYPADSTRING[4] XY");
            Host.Clear();
            // With XY on key 4, three presses go X, then Y, then wrap back to X.
            Host.Drive("S-50 KEYPAD_CHANGING[4] 1");
            Press("KEYPAD[4]");
            Press("KEYPAD[4]");
            Press("KEYPAD[4]");
            Host.Drive("S-50 KEYPAD_CHANGING[4] 0");
            Host.WaitFor("S-50 CHARACTER$ = X");
        }

        [Fact]
        public void BackspaceClearAndAFullStringSetTheTextAndDisplayNotEmptyFollowsIt()
        {
            // Text left by an earlier test is emptied first.
            Press("CLEAR");
            Host.Clear();
            Host.Drive("S-50 STRINGINFULL xyz");
            Host.WaitFor("S-50 DISPLAY_NOT_EMPTY = 1");
            Host.WaitFor("S-50 DISPLAY = xyz");
            Press("BACKSPACE");
            Host.WaitFor("S-50 DISPLAY = xy");
            Host.WaitFor("S-50 COMPLETE = 1");
            Press("CLEAR");
            Host.WaitFor("S-50 DISPLAY_NOT_EMPTY = 0");
        }

        [Fact]
        public void ACharacterOnStringInCharacterIsAddedToTheText()
        {
            Press("CLEAR");
            Host.Clear();
            Host.Drive("S-50 STRINGINCHARACTER c");
            Host.WaitFor("S-50 DISPLAY_NOT_EMPTY = 1");
            Host.WaitFor("S-50 DISPLAY = c");
            Host.Drive("S-50 STRINGINCHARACTER d");
            Host.WaitFor("S-50 DISPLAY = cd");
        }

        [Fact]
        public void TheTextStaysBetweenEmptyAndItsMaximumLength()
        {
            Press("CLEAR");
            Host.Clear();
            Press("BACKSPACE");
            Host.WaitFor("S-50 COMPLETE = 1");
            Assert.False(Host.TryWaitFor("S-50 DISPLAY_NOT_EMPTY = 1", 0));
            // Of these 30 characters only the first 24 stay, which is the length of the expected
            // display, and the appended 9 is refused.
            Host.Drive("S-50 STRINGINFULL abcdefghijklmnopqrstuvwxyz0123");
            Host.Drive("S-50 STRINGINCHARACTER 9");
            Assert.False(Host.TryWaitFor("uvwxy", 0));
            Assert.False(Host.TryWaitFor("uvwx9", 0));
            Host.WaitFor("S-50 DISPLAY = abcdefghijklmnopqrstuvwx");
        }
    }
}
