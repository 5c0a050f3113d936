using System.Windows.Controls;

namespace UC_Dynamic.Animation
{
    // The game-mode previews of UC_Panel_GameModeSync, one per light set, for the game's token.
    // Their art is missing: each is a blank area, and a game event's colours change nothing on it.

    public class UC_Panel_ACOdysseyBlank : UserControl
    {
        public void SetStyleEffect(string token, string EventMode, int profileIndex) { }
    }

    public class UC_Panel_ACOdysseyAllDevice : UC_Panel_ACOdysseyBlank { public UC_Panel_ACOdysseyAllDevice(string token) { } }
    public class UC_Panel_ACOdysseyHue : UC_Panel_ACOdysseyBlank { public UC_Panel_ACOdysseyHue(string token) { } }
    public class UC_Panel_ACOdysseyKB : UC_Panel_ACOdysseyBlank { public UC_Panel_ACOdysseyKB(string token) { } }
    public class UC_Panel_ACOdysseyNano : UC_Panel_ACOdysseyBlank { public UC_Panel_ACOdysseyNano(string token) { } }
}
