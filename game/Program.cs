// The Unity player's part: builds each level as its scene would, with the values its inspector holds,
// runs frames, and passes on the taps and keys typed on standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// A texture here carries only a name and a size. Buttons report the name and take their
    /// rectangle from the size; for example, acepto is 256x128.
    /// </summary>
    static Texture2D Texture(string name, int width, int height) => new Texture2D { name = name, width = width, height = height };
    static AudioClip Clip(string name) => new AudioClip { name = name };

    public static void Main()
    {
        // Each entry builds new objects whenever its level is loaded, so every load starts from
        // these values. PropagLeadbolt starts inactive, and the same object is the menu's
        // propaLeadbolt, which the accept tap switches on.
        Application.levels["MENUprincipal"] = () =>
        {
            var propag = new GameObject("PropagLeadbolt", false, new publicidad { mostrarIntersticial = true, mostrarVideo = true });
            return new[] { propag, new GameObject("MENUprincipal", true, new MENUprincipalONGUI { acepto = Texture("acepto", 256, 128), skip = Texture("skip", 256, 64), areaWidth = 480, areaHeight = 800, propaLeadbolt = propag, LuegoIrA = "juegoMiedo1" }) };
        };
        Application.levels["publicidad2013"] = () => new[] { new GameObject("publicidad2013", true,
            new publicidad2 { mostrarIntersticial = true, mostrarVideo = true },
            new mediacionHeyzap { dispararSiempreUnaVez = true },
            new Gui { areaWidth = 800, areaHeight = 480, aparecerEnSegundos = 3, conReturnIrA = "MENUprincipal" }) };
        Application.levels["juegoMiedo1"] = () =>
        {
            // The photo starts inactive until mostradorFoto switches it on.
            var foto = new GameObject("fotoMiedo", false);
            // This object is not in the returned scene, so it does not run. botones copies it into
            // the scene when AGAIN is tapped.
            var prefab = new GameObject("publicidad", true, new publicidad { mostrarIntersticial = true });
            // habilitSonido mutes this AudioSource, and manejadorSonido plays its clips through
            // it.
            return new[] { foto, new GameObject("juegoMiedo1", true, new AudioSource(),
                new manejadorSonido { sonidoRegalo = Clip("sonidoRegalo"), sonidofallo = Clip("sonidofallo"), grito = Clip("grito") },
                new botones { boton = Texture("boton", 128, 96), publicidad = prefab, areaWidth = 800, areaHeight = 480 },
                new habilitSonido(),
                new mostradorFoto { fotoMiedo = foto },
                new mediacionHeyzap { voyAusarVideo = true }) };
        };
        // LoadLevel only records the level name. The first Play builds the menu and draws it
        // before any input is read.
        Application.LoadLevel("MENUprincipal");
        Play(2);
        // The loop ends when input runs out or when a frame calls Quit.
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // An empty line, a missing coordinate or a bad number prints the usage line. Any other
            // exception propagates.
            try
            {
                switch (words[0])
                {
                    // The tap lasts for one frame, because Frame clears it; the second frame lets
                    // the result be drawn.
                    case "click": Input.tap = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0); Play(2); break;
                    case "esc": Input.escape = true; Play(2); break;
                    // Seconds are turned into frames: at 1/16 s per frame, wait 3 runs 48 frames
                    // and wait 0.3 runs 4.8, rounded to 5.
                    case "wait": Play((int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Time.deltaTime)); break;
                    default: throw new FormatException();
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("commands: click X Y | esc | wait SECONDS");
            }
        }
        if (Application.quit) Console.WriteLine("quit");
    }

    // Runs the frames, the first with the typed tap or key, and one more after a level load so the new level is drawn, then shows the buttons on screen.
    static void Play(int frames)
    {
        bool loaded = false;
        // A frame that loads a level keeps the loop going for one more frame, so a load adds a
        // frame to the count. A quit stops the loop early.
        for (int i = 0; (i < frames || loaded) && !Application.quit; i++) loaded = Player.Frame();
        if (!Application.quit) Console.WriteLine("buttons: " + string.Join(", ", GUI.shown));
    }
}
