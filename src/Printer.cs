/*
 * Keeps display text and a shared display mode as static members. Cloth.renderCloth reads
 * printMode and draws each point's normal as a line when it equals DebugMode.
 */
using OpenTK;
using OpenTK.Input;

namespace ClothSimulation
{
    internal static class Printer
    {
        /// <summary>
        /// Help text built with explicit newlines, one entry per line, each pairing a key, F1 to F4
        /// or ESC, with its label.
        /// </summary>
        public static string printMenu = "Izbornik:" + "\n"
            + " F1     -- Izbornik" + "\n"
            + " F2     -- Upute" + "\n"
            + " F3     -- Detaljni prikaz simulacije" + "\n" 
            + " F4     -- Uklanjanje ispisa" + "\n"
            + " ESC -- Podešavanje parametara tkanine," + "\n"
            + "          -- za povratak pritisnite mišem na prozor simulacije" + "\n";

        /// <summary>
        /// Help block naming keys such as W, S, A, D, F, CTRL and ENTER and the mouse buttons;
        /// doubled newlines split it into groups.
        /// </summary>
        public static string printControls = "Kontrole:" + "\n"
            + " Za kretanje kroz prostor koristite slova: 'W', 'S', 'A', 'D', 'SPACE', 'C'" + "\n"
            + " Rotacija pogleda obavlja se mišem" + "\n" + "\n"
            + " Slovom 'F' mijenjate način djelovanja na tkaninu (vjetar ili udarac)" + "\n"
            + " Jačinu sile mijenjate vrtnjom kotačića na mišu" + "\n"
            + " Držanjem tipke 'CTRL' pomičete kursor miša (smjer djelovanja sile)" + "\n"
            + " Smjer sile je projekcija pogleda na model tkanine" + "\n"
            + " Za uključivanje/isključivanje fiksne pozicije djelovanja sile pritisnite 'ENTER'" + "\n" + "\n"
            + " Pritiskom lijeve tipke na mišu djelujete silom na tkaninu u smjeru projekcije" + "\n"
            + " Pritiskom desne tipke na mišu djelujete silom u suprotnom smjeru" + "\n"
            + " Za povećanje/smanjenje prostora djelovanja sile koristite tipke +/-" + "\n" + "\n";

        public static string printDebugMode = "Detaljni prikaz simulacije:" + "\n";

        public static string printText = "Izbornik:";

        public static string printSimple = "";

        /// <summary>
        /// As a static enum field with no initializer it starts as Menu, the first member, until it
        /// is assigned.
        /// </summary>
        public static PrintType printMode;

        /// <summary>
        /// Cloth compares printMode only against DebugMode.
        /// </summary>
        public enum PrintType
        {
            Menu, Control, DebugMode, SimpleMode
        }

    }
}
